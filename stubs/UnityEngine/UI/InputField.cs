// Stand-in for Unity UI's InputField: the text that the player types.
namespace UnityEngine.UI
{
    public class InputField : MonoBehaviour
    {
        public string text = "";
    }
}
