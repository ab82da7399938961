/*
 * Maps English or Chinese portrait-category labels to the English folder names used in resource
 * paths. Any other string, including an empty one, is returned unchanged.
 */
namespace Mod_ReDrawByAI;

public static class TypeExtensions
{
    public static string TextAndValue(this string name)
    {
        // "人体立绘" maps to "Portrait", not "Body", and "Sprite" has no alternate label.
        return name switch
        {
            "Body" => "Body", 
            "人体" => "Body", 
            "Portrait" => "Portrait", 
            "立绘" => "Portrait", 
            "War" => "War", 
            "战争绘画" => "War", 
            "Sprite" => "Sprite", 
            "Tactics" => "Tactics", 
            "战术绘画" => "Tactics", 
            "人体立绘" => "Portrait", 
            _ => name, 
        };
    }
}
