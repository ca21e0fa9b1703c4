using System;

namespace Sony.mxf2dpx
{
    /// <summary>
    /// This class implements the asynchronous version of converting MXF to DPX files.
    /// </summary>
    public class MXF2DPXConvertMXFThread : ConvertMXFThread
    {
        /// <summary>
        /// The constructor stores every argument here so the conversion can run later on the
        /// background thread with the same values.
        /// </summary>
        private string mxfPath;
        private DPXFilenameExt dpxFilename;
        private bool overwrite;
        private MXF2DPXControlExt mxf2dpxControl;
        /// <summary>
        /// The frame range is handed to the API unchanged; this class does no range checking.
        /// </summary>
        private long inFrame;
        private long outFrame;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mxfPath">Absolute path to MXF file.</param>
        /// <param name="dpxFilename">Information about the DPX filename.</param>
        /// <param name="overwrite">Set to 'true' if DPX files should be overwritten.</param>
        /// <param name="mxf2dpxControl">Parameter set to control the conversion process.</param>
        /// <param name="inFrame">The in frame where the conversion should start.</param>
        /// <param name="outFrame">The out frame where the conversion should end.</param>
        /// <param name="reportProgress">Delegate function to report progress.</param>
        /// <param name="reportError">Delegate function to report errors.</param>
        /// <param name="finished">Delegate function which will be called as soon as conversion has finished.</param>
        public MXF2DPXConvertMXFThread(string mxfPath, DPXFilenameExt dpxFilename, bool overwrite, MXF2DPXControlExt mxf2dpxControl,
            long inFrame, long outFrame, MXF2DPXApi.ProgessDelegate reportProgress, MXF2DPXApi.ErrorDelegate reportError, ConvertMXFThread.FinishedDelegate finished)
            : base(reportProgress, reportError, finished)
        {
            this.mxfPath = mxfPath;
            this.dpxFilename = dpxFilename;
            this.overwrite = overwrite;
            this.mxf2dpxControl = mxf2dpxControl;
            this.inFrame = inFrame;
            this.outFrame = outFrame;
        }

        /// <summary>
        /// Calls the corresponding API function to convert MXF to DPX.
        /// </summary>
        protected override void doConvertMXF()
        {
            // The filename and control structures are passed by reference, so any changes the API
            // makes to them stay in these fields after the call returns.
            MXF2DPXApi.MXF2DPXConvertMXF(mxfPath, ref dpxFilename, overwrite, ref mxf2dpxControl, inFrame, outFrame, reportProgress, reportError);
        }
    }
}
