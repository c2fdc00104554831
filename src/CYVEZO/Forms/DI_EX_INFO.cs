namespace CYVEZO.Forms
{
    /// <summary>
    /// DI自定义信息维护（UDI_SC_SP 的叫法，同 DI_EX_INFO2）
    /// </summary>
    public class DI_EX_INFO : DI_EX_INFO2
    {
    }
}
