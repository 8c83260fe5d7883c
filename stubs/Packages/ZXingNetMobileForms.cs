// Stands in for the NuGet package ZXing.Net.Mobile.Forms: a scanner view that has no camera; the host feeds it the scanned text.
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        public delegate void ScanResultDelegate(Result result);

        public event ScanResultDelegate OnScanResult;

        public bool IsAnalyzing { get; set; } = true;
        public bool IsScanning { get; set; }
        public bool IsTorchOn { get; set; }

        /// <summary>The camera read a QR code: raises OnScanResult while scanning and analysing; false otherwise.</summary>
        public bool RaiseScanResult(string text)
        {
            if (!IsScanning || !IsAnalyzing)
            {
                return false;
            }
            OnScanResult?.Invoke(new Result(text, null, null, BarcodeFormat.QR_CODE));
            return true;
        }
    }
}
