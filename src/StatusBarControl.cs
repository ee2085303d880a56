using UnityEngine;
using UnityEngine.UI;

public class StatusBarControl : MonoBehaviour {

    // Use this for initialization
    void Start () {
        setProgressStatus(0f);
    }
	
	// Update is called once per frame
	void Update () {
        
    }

    /// <summary>
    /// Values outside 0–1 are ignored and the bar keeps its previous fill. Expects an Image on the
    /// first child.
    /// </summary>
    public void setProgressStatus(float percent) {
        if (percent < 0f || percent > 1f) {
            return;
        }

        // Transform da barra de progresso
        gameObject.transform.GetChild(0).GetComponent<Image>().fillAmount = percent;
    }
}
