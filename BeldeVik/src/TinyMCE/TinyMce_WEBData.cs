/*
 * Web-side counterpart to the local data that adds nothing beyond the inherited update timestamp.
 */
namespace BeldeVik.TinyMCE
{
    public class TinyMce_WEBData : TinyMCE_DATA
    {

    }
}
