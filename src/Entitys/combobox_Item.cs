namespace Entitys
{
    /// <summary>
    /// One choice of a combo box bound by DisplayMember "displaymember" and ValueMember "valuemember".
    /// </summary>
    public class combobox_Item
    {
        public string displaymember { get; set; }
        public int valuemember { get; set; }
    }
}
