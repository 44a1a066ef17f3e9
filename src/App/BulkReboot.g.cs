namespace App
{
    public delegate void VoidCallback();
    public delegate string CredentialResolver(string ComputerName, int row, string username, string password, string domain);
}
