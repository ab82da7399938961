/*
 * Pairs a text shown to the user with a separate underlying value, both plain settable properties
 * filled by the constructor.
 */
namespace Mod_ReDrawByAI;

public class TCombox
{
    private string _displayText;

    private string _realValue;

    public string DisplayText
    {
        get { return _displayText; }
        set { _displayText = value; }
    }

    public string RealValue
    {
        get { return _realValue; }
        set { _realValue = value; }
    }

    public TCombox(string text, string value)
    {
        DisplayText = text;
        RealValue = value;
    }
}
