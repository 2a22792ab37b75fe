/*
 * Fades in through the shared fade controller on start; later, a key press while it reports
 * IsFinish starts a one-second black fade-out whose callback loads the scene in m_scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FadeControllerDEMO2 : MonoBehaviour
{
	[SerializeField]
	private string m_scene;

	private FadeController m_fadeController;

	private void Start()
	{
		m_fadeController = FadeController.Instance;
		m_fadeController.SetSortingOrder(1);
		m_fadeController.FadeIn(1f, Color.black);
		FadeController.Instance.FadeIn(1f);
	}

	private void Update()
	{
		if (Input.anyKeyDown && m_fadeController.IsFinish)
		{
			m_fadeController.FadeOut(1f, Color.black, GotoScene);
		}
	}

	private void GotoScene()
	{
		SceneManager.LoadScene(m_scene);
	}
}
