// Stand-in for LiveSwitch.TextControl.FontSize of the LiveSwitch.TextControl HTML editor, which is
// not available here: the HTML font sizes 1 to 7.
namespace LiveSwitch.TextControl
{
    public enum FontSize
    {
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7
    }
}
