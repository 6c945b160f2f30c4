namespace CyviRel.Client.LandaTia
{
    using System;

    /// <summary>
    /// ReportViewer control is not yet initialized.
    /// </summary>
    class ReportViewerUninitialized : Exception
    {
    }
}
