// Stand-in for TextMeshPro: a text shown on the console.
namespace TMPro;

public class TextMeshProUGUI : UnityEngine.MonoBehaviour
{
    string shown;

    public string text
    {
        get => shown;
        set
        {
            shown = value;
            System.Console.WriteLine(gameObject.name + " text: " + value);
        }
    }
}
