namespace CYVEZO.Forms
{
    /// <summary>
    /// A downloaded DI, read-only: DI_View's tabs for the given di.
    /// </summary>
    public class DI_DownloadForm : DI_View
    {
        public DI_DownloadForm(string di)
        {
            this.di = di;
        }
    }
}
