/* Stand-in for the device's Objective-C runtime library (libobjc): message sends and block
 * copies are handed on to the managed runtime stand-in (ObjCRuntime.Runtime in Xamarin.iOS),
 * which registers its functions here at start-up. */
#include <stdint.h>

typedef intptr_t P;

static P (*send_fn) (P receiver, P sel, P *args, int super);
static P (*copy_fn) (P block);
static void (*release_fn) (P block);

void objc_stub_register (void *send, void *copy, void *release)
{
	send_fn = send;
	copy_fn = copy;
	release_fn = release;
}

P objc_msgSend (P self, P sel, P a1, P a2, P a3, P a4, P a5, P a6, P a7, P a8, P a9, P a10)
{
	P args [10] = { a1, a2, a3, a4, a5, a6, a7, a8, a9, a10 };
	return send_fn (self, sel, args, 0);
}

P objc_msgSendSuper (P super, P sel, P a1, P a2, P a3, P a4, P a5, P a6, P a7, P a8, P a9, P a10)
{
	P args [10] = { a1, a2, a3, a4, a5, a6, a7, a8, a9, a10 };
	return send_fn (super, sel, args, 1);
}

P _Block_copy (P block)
{
	return copy_fn (block);
}

void _Block_release (P block)
{
	release_fn (block);
}
