/*
 * Declares JNI callback delegate shapes: after the environment and class pointers, the parameters
 * and void return match each name.
 */
using System;

internal delegate void _JniMarshal_PPLLLIIZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, int p3, int p4, bool p5);
internal delegate void _JniMarshal_PPLLLII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, int p3, int p4);
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
