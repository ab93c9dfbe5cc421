using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class timerIntro : MonoBehaviour
{
	 
	// Start is called before the first frame update
    void Start()
    {
        StartCoroutine("LoadTitleSceneAfterDelay");
    }
        /// <summary>
        /// Waits three seconds of scaled time, then replaces this scene with TitleScene.
        /// </summary>
        IEnumerator LoadTitleSceneAfterDelay()
    {
        yield return new WaitForSeconds(3);
        SceneManager.LoadScene("TitleScene");
    }
}
