/*
 * Drives a set of level buttons. On start it activates each button's first child. When a button is
 * chosen, all buttons get their normal sprite and the chosen one gets its highlight sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollerLevelhandler : MonoBehaviour
{
    public Button[]  levels;
    public Sprite[]  sprites;
    public Sprite[]  sprites2;

    public SelectLevel levelsScript;
    void Start ()
    {
        updateScroller ();
    }

    void Update ()
    {
    }

    /// <summary>
    /// Drag callbacks only log; they change no state.
    /// </summary>
    public void BeginDrag (Button btn)
    {
        Debug.Log ("BeginDrag");
    }

    public void EndDrag (Button btn)
    {
        Debug.Log ("EndDrag");
    }

    public void updateScroller ()
    {
        for (int i = 0; i < levels.Length; i++) {
            levels [i].transform.GetChild (0).gameObject.SetActive (true);
        }
    }

    /// <summary>
    /// Resets each button to sprites at the same index, so sprites needs at least levels.Length
    /// entries. The highlight is then looked up in sprites2 by btn's position among its parent's
    /// children, so that order must match the sprites2 order.
    /// </summary>
    public void setSelected (Button btn)
    {
        for (int i = 0; i < levels.Length; i++) {
            Button bt = levels [i];
            bt.GetComponent<Image> ().sprite = sprites [i];
        }
        Debug.Log ("sibling index" + btn.gameObject.transform.GetSiblingIndex ());
        btn.GetComponent<Image> ().sprite  = sprites2 [btn.gameObject.transform.GetSiblingIndex ()];
    }
}
