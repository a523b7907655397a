/*
 * Lists kinds of screen content; Website is the only one.
 */
namespace Obdefen.Browser
{
    public enum ContentType
    {
        Website
    }
}
