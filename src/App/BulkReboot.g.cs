namespace App
{
    public delegate void genericClickDelegate();
    public delegate string LastBootUpTimeDelegate(string ComputerName, int row, string username, string password, string domain);
}
