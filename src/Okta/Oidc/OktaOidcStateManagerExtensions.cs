/*
 * Reaches Objective-C members of OktaOidcStateManager, reading and writing its secure-storage
 * copy, by sending raw messages through ApiDefinition.Messaging. The reads go to the class object
 * held in class_ptr and wrap the returned pointer as a managed OktaOidcStateManager, while the
 * write goes to one instance's handle.
 */
using System;
using System.Runtime.CompilerServices;
using Foundation;

namespace Okta.Oidc
{
    public static class OktaOidcStateManagerExtensions
    {
        // +(instancetype _Nullable)readFromSecureStorageFor:(OktaOidcConfig * _Nonnull)config __attribute__((warn_unused_result));
        [Export("readFromSecureStorageFor:")]
        public static OktaOidcStateManager ReadFromSecureStorageFor(this OktaOidcStateManager This, OktaOidcConfig config)
        {
            // Checked first because config.Handle is read on the next line.
            if (config == null)
                throw new ArgumentNullException("config");
            // The receiver is the class object, not This, so any instance works; GetNSObject gives
            // null when the native call returns nil.
            return ObjCRuntime.Runtime.GetNSObject<OktaOidcStateManager>(ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr(OktaOidcStateManagerExtensions.class_ptr, ObjCRuntime.Selector.GetHandle("readFromSecureStorageFor:"), config.Handle));
        }

        // -(void)writeToSecureStorage;
        [Export("writeToSecureStorage")]
        public static void WriteToSecureStorage(this OktaOidcStateManager This)
        {
            // Sent to this instance's own handle; nothing is returned.
            ApiDefinition.Messaging.void_objc_msgSend(This.Handle, ObjCRuntime.Selector.GetHandle("writeToSecureStorage"));
        }

        // @property (readonly, nonatomic, class) OktaOidcStateManager * _Nullable readFromSecureStorage;
        [Export("readFromSecureStorage")]
        public static OktaOidcStateManager ReadFromSecureStorage
        {
            get
            {
                return ObjCRuntime.Runtime.GetNSObject<OktaOidcStateManager>(ApiDefinition.Messaging.IntPtr_objc_msgSend(OktaOidcStateManagerExtensions.class_ptr, ObjCRuntime.Selector.GetHandle("readFromSecureStorage")));
            }
        }

        /// <summary>
        /// Looked up by class name once, when this static class initializes, and shared by both
        /// class-level reads.
        /// </summary>
        private static readonly IntPtr class_ptr = ObjCRuntime.Class.GetHandle("OktaOidcStateManager");
    }
}
