/*
 * Account link providers numbered from 1, so the default value 0 names none.
 */
namespace Product.Server
{
    public enum AccountLinkProvider
    {
        Facebook = 1,
        Google = 2,
        GooglePlay = 3,
        Phone = 4,
    }
}
