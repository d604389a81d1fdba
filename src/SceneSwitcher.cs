/*
 * When this object is clicked, fires the transition animator's end trigger, waits 1.5 seconds,
 * then loads the build scene at index sceneNum.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

public class SceneSwitcher : MonoBehaviour
{
    public Animator transitionAnim;
    public int sceneNum;
    

    void Start()
    {
        
    }

    void OnMouseDown()
    {
        StartCoroutine(LoadScene());
    }

    IEnumerator LoadScene()
    {
        transitionAnim.SetTrigger("end");
        yield return new WaitForSeconds(1.5f);
        SceneManager.LoadScene(sceneNum);
    }

}
