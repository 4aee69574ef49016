namespace SuperQr.Core
{
    public enum ObbeTroLogoBorderType
    {
        /// <summary>
        /// Numeric values are explicit so stored or passed-through integers keep meaning.
        /// </summary>
        None=0,
        Rect=1,
        Circle=2
    }
}
