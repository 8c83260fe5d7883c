using System;

internal delegate IntPtr _JniMarshal_PPF_L (IntPtr jnienv, IntPtr klass, float p0);
internal delegate void _JniMarshal_PPF_V (IntPtr jnienv, IntPtr klass, float p0);
/// <summary>
/// Env, class, int, int and reference, returning void; this matches the JNI signature
/// (IILandroid/content/Intent;)V registered for onActivityResult.
/// </summary>
internal delegate void _JniMarshal_PPIIL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, IntPtr p2);
internal delegate int _JniMarshal_PPII_I (IntPtr jnienv, IntPtr klass, int p0, int p1);
internal delegate IntPtr _JniMarshal_PPII_L (IntPtr jnienv, IntPtr klass, int p0, int p1);
internal delegate IntPtr _JniMarshal_PPIL_L (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
internal delegate void _JniMarshal_PPIL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
internal delegate int _JniMarshal_PPI_I (IntPtr jnienv, IntPtr klass, int p0);
internal delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
internal delegate IntPtr _JniMarshal_PPJ_L (IntPtr jnienv, IntPtr klass, long p0);
internal delegate void _JniMarshal_PPJ_V (IntPtr jnienv, IntPtr klass, long p0);
internal delegate void _JniMarshal_PPLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
/// <summary>
/// Three references, then a bool, then one more reference, returning void; the letter order must
/// match the parameter order exactly.
/// </summary>
internal delegate void _JniMarshal_PPLLLZL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, bool p3, IntPtr p4);
internal delegate IntPtr _JniMarshal_PPLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PPLZL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1, IntPtr p2);
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate IntPtr _JniMarshal_PPZL_L (IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PPZ_L (IntPtr jnienv, IntPtr klass, bool p0);
internal delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
internal delegate float _JniMarshal_PP_F (IntPtr jnienv, IntPtr klass);
internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
internal delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
/// <summary>
/// Takes no arguments beyond env and class and returns a bool to the Java side.
/// </summary>
internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
