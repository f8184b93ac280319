/*
 * Chooses whether ShowContent shows content as plain text or converted HTML.
 */
namespace WelmeLio.Core.Forms.Controls.DocumentPreview
{
    public enum ContentDisplayType
    {
        Text,
        HTML
    }
}
