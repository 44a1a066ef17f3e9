namespace App
{
    /// <summary>
    /// Same shape as updateDataGridViewMacAddressColumnDelegate, but the text holds service details for the row.
    /// </summary>
    public delegate void updateDataGridViewServicesColumnDelegate(string services, int row, string color);
}
