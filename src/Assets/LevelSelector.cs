using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelector : MonoBehaviour
{
  public string destScene;

  // Start is called before the first frame update
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {

  }

  void OnMouseDown()
  {
    // Single mode unloads all open scenes; destScene must be in build settings.
    SceneManager.LoadScene(destScene, LoadSceneMode.Single);
  }
}
