/*
 * Shows a text message and, after a wait of two seconds by default or a given number of seconds,
 * fires the message animator's Hide trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class PopupManager : MonoBehaviour
{
    public Text MessageText;
    public GameObject Message;

    private float WaitTime = 2f;

    public void ShowPopUp(string message)
    {
		MessageText.text = message;
		StartCoroutine(Show(WaitTime));
	}

	public void ShowPopUp(string message,float waitTime)
	{
		MessageText.text = message;
		StartCoroutine(Show(waitTime));
	}

    /// <summary>
    /// The message object is only activated here; the Hide trigger leaves hiding to the animator.
    /// </summary>
    private IEnumerator Show(float time)
    {
        Message.SetActive(true);
        //wait for the given time
        yield return new WaitForSeconds(time);

        //Hide the message
		Message.GetComponent<Animator>().SetTrigger("Hide");
	}
}
