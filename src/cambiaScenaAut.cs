/*
 * Starts a scene change as soon as this object starts: waits aspe seconds, triggers the end
 * transition, waits 1.5 seconds for it, then loads build index sceneNum.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

public class cambiaScenaAut : MonoBehaviour
{
    public Animator transitionAnim;
    public int sceneNum;
    public float aspe = 0.1f;

    void Start()
    {
        StartCoroutine(LoadScene());
    }

    IEnumerator LoadScene()
    {
        yield return new WaitForSeconds(aspe);
        transitionAnim.SetTrigger("end");
        yield return new WaitForSeconds(1.5f);
        SceneManager.LoadScene(sceneNum);
    }
}
