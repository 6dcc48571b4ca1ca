// Stand-in for NGUI, the asset-store UI package: a label and floating texts. Nothing is drawn;
// the host reads what they show.
using System.Collections.Generic;
using UnityEngine;

public class HUDText : MonoBehaviour
{
    public readonly List<string> texts = new List<string>();

    /// <summary>Shows a floating text, kept for the host to show.</summary>
    public void Add(object obj, Color color, float stayDuration)
    {
        texts.Add(obj.ToString());
    }
}

public class UILabel : MonoBehaviour
{
    public string text = string.Empty;
}
