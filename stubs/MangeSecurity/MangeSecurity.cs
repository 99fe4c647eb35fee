// Stand-in for the maker's MangeSecurity component, which decrypts the add-in's hidden names.
// It decodes nothing: Decrypt hands back the text it is given, so the ribbon is built under the
// hidden names as they stand.
public class MangeSecurity
{
    public MangeSecurity(string privateKey, string publicKey)
    {
    }

    public string Decrypt(string text)
    {
        return text;
    }
}
