using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;

public class ArabicText : MonoBehaviour 
{
	/// <summary>
	/// Runs in Awake, so text is shaped before the first frame. Any text set later is left
	/// unshaped.
	/// </summary>
	void Awake () 
	{
		Text text = GetComponent<Text>();
		if(text != null)
		{
			// A UI Text takes priority; TextMesh is checked only when there is no Text.
			text.text = ArabicFixer.Fix(text.text);
		}
		else
		{
			TextMesh textMesh = GetComponent<TextMesh>();
			if(textMesh != null)
			{
				textMesh.text = ArabicFixer.Fix(textMesh.text);
			}
		}
	}
}
