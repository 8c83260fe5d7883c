using System;

internal delegate void _JniMarshal_PPI_V (nint jnienv, nint klass, int p0);
/// <summary>
/// Has the same shape as the onCrashOccurred descriptor: four references, a bool and one more
/// reference, returning void.
/// </summary>
internal delegate void _JniMarshal_PPLLLLZL_V (nint jnienv, nint klass, nint p0, nint p1, nint p2, nint p3, bool p4, nint p5);
internal delegate bool _JniMarshal_PPLLLL_Z (nint jnienv, nint klass, nint p0, nint p1, nint p2, nint p3);
internal delegate void _JniMarshal_PPLLL_V (nint jnienv, nint klass, nint p0, nint p1, nint p2);
internal delegate void _JniMarshal_PPLL_V (nint jnienv, nint klass, nint p0, nint p1);
internal delegate void _JniMarshal_PPL_V (nint jnienv, nint klass, nint p0);
internal delegate void _JniMarshal_PPZ_V (nint jnienv, nint klass, bool p0);
internal delegate nint _JniMarshal_PP_L (nint jnienv, nint klass);
internal delegate bool _JniMarshal_PP_Z (nint jnienv, nint klass);
