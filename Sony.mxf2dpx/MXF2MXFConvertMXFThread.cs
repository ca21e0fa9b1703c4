using System;

namespace Sony.mxf2dpx
{
    /// <summary>
    /// This class implements the asynchronous version of converting MXF to MXF files.
    /// </summary>
    public class MXF2MXFConvertMXFThread : ConvertMXFThread
    {
        /// <summary>
        /// These fields hold the arguments until the base class runs the conversion in the
        /// background.
        /// </summary>
        private string mxfPath;
        private string outPath;
        private bool overwrite;
        private MXF2DPXControlExt control;
        /// <summary>
        /// The frame range is handed to the API unchanged; this class does no range checking.
        /// </summary>
        private long inFrame;
        private long outFrame;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mxfPath">Absolute path to MXF file.</param>
        /// <param name="outPath">Absolute path to the output MXF file.</param>
        /// <param name="overwrite">Set to 'true' if MXF files should be overwritten.</param>
        /// <param name="control">Parameter set to control the conversion process.</param>
        /// <param name="inFrame">The in frame where the conversion should start.</param>
        /// <param name="outFrame">The out frame where the conversion should end.</param>
        /// <param name="reportProgress">Delegate function to report progress.</param>
        /// <param name="reportError">Delegate function to report errors.</param>
        /// <param name="finished">Delegate function which will be called as soon as conversion has finished.</param>
        public MXF2MXFConvertMXFThread(string mxfPath, string outPath, bool overwrite, MXF2DPXControlExt control,
            long inFrame, long outFrame, MXF2DPXApi.ProgessDelegate reportProgress, MXF2DPXApi.ErrorDelegate reportError, ConvertMXFThread.FinishedDelegate finished)
            : base(reportProgress, reportError, finished)
        {
            this.mxfPath = mxfPath;
            this.outPath = outPath;
            this.overwrite = overwrite;
            this.control = control;
            this.inFrame = inFrame;
            this.outFrame = outFrame;
        }

        /// <summary>
        /// Calls the corresponding API function to convert MXF to MXF.
        /// </summary>
        protected override void doConvertMXF()
        {
            // Only the control structure is passed by reference, so changes made by the API stay
            // in this field; the output path is passed by value.
            MXF2DPXApi.MXF2MXFConvertMXF(mxfPath, outPath, overwrite, ref control, inFrame, outFrame, reportProgress, reportError);
        }
    }
}
