namespace App
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Same shape as LogLineHandler, but the text holds service details for the row.
    /// </summary>
    public delegate void updateDataGridViewServicesColumnDelegate(string services, int row, string color);
}
