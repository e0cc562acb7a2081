// Stand-in for the Scandit barcode SDK: the picker is a view on screen whose camera is the device's `scan` command.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using Scandit.Interfaces;

namespace Scandit.Interfaces
{
    /// <summary>Told of each code the picker reads, and of its cancel and search controls.</summary>
    public interface IScanditSDKListener
    {
        void DidScanBarcode(string barcode, string symbology);
        void DidCancel();
        void DidManualSearch(string text);
    }
}

namespace Scandit
{
    /// <summary>
    /// The camera view. Between StartScanning and StopScanning it is registered with the device, and a code
    /// scanned while it is on screen and not paused goes to its overlay's listeners on the UI thread.
    /// </summary>
    public class ScanditSDKAutoAdjustingBarcodePicker : RelativeLayout
    {
        volatile bool scanning, paused;

        public ScanditSDKAutoAdjustingBarcodePicker(Context context, string appKey, int cameraFacing) : base(context)
        {
            OverlayView = new ScanditSDKOverlayView();
        }

        public ScanditSDKOverlayView OverlayView { get; private set; }

        // The symbology switches: the device's camera reads whatever code it is given, so they change nothing.
        public void SetEan13AndUpc12Enabled(bool enabled) { }
        public void SetEan8Enabled(bool enabled) { }
        public void SetCode128Enabled(bool enabled) { }
        public void SetQrEnabled(bool enabled) { }
        public void SetDataMatrixEnabled(bool enabled) { }
        public void SetPdf417Enabled(bool enabled) { }
        public void SetGS1DataBarEnabled(bool enabled) { }
        public void SetGS1DataBarLimitedEnabled(bool enabled) { }
        public void SetGS1DataBarExpandedEnabled(bool enabled) { }
        public void SetInverseRecognitionEnabled(bool enabled) { }

        public void StartScanning()
        {
            paused = false;
            scanning = true;
            Phone.RegisterScanner(this, Scanned);
        }

        public void StopScanning()
        {
            scanning = false;
            Phone.UnregisterScanner(this);
        }

        public void PauseScanning()
        {
            paused = true;
        }

        public void ResumeScanning()
        {
            paused = false;
        }

        void Scanned(string code)
        {
            if (!scanning || paused)
            {
                Phone.Log("I/Scandit: scanning is paused, " + code + " is not read");
                return;
            }
            var symbology = SymbologyOf(code);
            foreach (var listener in OverlayView.Listeners)
                listener.DidScanBarcode(code, symbology);
        }

        /// <summary>A plausible symbology for the code's shape.</summary>
        static string SymbologyOf(string code)
        {
            code = code ?? "";
            bool digits = code.Length > 0 && code.All(c => c >= '0' && c <= '9');
            if (digits && code.Length == 13) return "EAN13";
            if (digits && code.Length == 12) return "UPC12";
            if (digits && code.Length == 8) return "EAN8";
            if (digits && code.Length == 14) return "GS1_DATABAR";
            if (code.StartsWith("(01)")) return "GS1_DATABAR_EXPANDED";
            if (code.Contains('\u001d')) return "DATA_MATRIX";
            if (code.Length > 40 || code.Contains("://") || code.Any(c => c > '~')) return "QR";
            return "CODE128";
        }
    }

    /// <summary>The picker's overlay: torch and viewfinder switches, and the listeners of what it reads.</summary>
    public class ScanditSDKOverlayView : Java.Lang.Object
    {
        readonly List<IScanditSDKListener> listeners = new List<IScanditSDKListener>();

        internal IList<IScanditSDKListener> Listeners { get { lock (listeners) return listeners.ToList(); } }

        public void SetTorchEnabled(bool enabled) { }
        public void DrawViewfinder(bool draw) { }

        public void AddListener(IScanditSDKListener listener)
        {
            lock (listeners)
            {
                if (!listeners.Contains(listener)) listeners.Add(listener);
            }
        }
    }
}
