using System;

/// <summary>
/// Same naming scheme: env and class, then one object and two ints, returning void.
/// </summary>
internal delegate void _JniMarshal_PPLII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
