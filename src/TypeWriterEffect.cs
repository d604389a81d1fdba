/*
 * Reveals this object's UI Text one character at a time: stores the text and blanks it, waits aspe
 * seconds, then shows ever longer prefixes every delay seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine. UI;
using UnityEngine;

public class TypeWriterEffect : MonoBehaviour
{
    public float delay = 0.1f;
    public float aspe = 0.1f;
    public string fullText;
    private string currentText = "";

    // Start is called before the first frame update
    void Start()
    {
        fullText = GetComponent<Text> ().text;
        StartCoroutine(ShowText());
    }

    IEnumerator ShowText()
    {
        currentText = fullText.Substring(0,0); 
        GetComponent<Text>().text = currentText;

        yield return new WaitForSeconds(aspe);
        
        // Runs up to i equal to Length so the last step shows the whole text; a 3-letter text
        // takes 4 steps, starting from the empty prefix.
        for(int i=0; i<= fullText.Length;i ++)        
        {
            currentText = fullText.Substring(0,i); 
            GetComponent<Text>().text = currentText;
            yield return new WaitForSeconds(delay);
        }
    }

}
