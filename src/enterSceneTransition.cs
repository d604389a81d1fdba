/*
 * When a collider tagged Player enters this trigger, plays the end transition, waits 1.5 seconds,
 * then loads the scene at build index sceneNum.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

public class enterSceneTransition : MonoBehaviour
{
    public Animator transitionAnim;
    public int sceneNum; 

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "Player")
        {
            StartCoroutine(LoadScene());
        }
    }

    IEnumerator LoadScene()
    {
        transitionAnim.SetTrigger("end");
        yield return new WaitForSeconds(1.5f);
        SceneManager.LoadScene(sceneNum);
    }
}
