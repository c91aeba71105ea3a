/*
 * Drives a makeup screen: one method slides a set of eight tagged panels so that only the chosen
 * one sits at x 130, and the others toggle face layers on and off. SetPanel plays the click sound
 * and then starts eight iTween moves. SetBase keeps two base renderers so that at most one is
 * visible. The five layer methods all follow one toggle rule on a tagged object that carries a
 * scriptAnimation. Choosing the frame already shown while visible hides it; any other choice shows
 * the layer and sets that frame. Every call looks its objects up again by tag, so the only state
 * is the scene itself.
 */
using System.Collections;
using UnityEngine;

public partial class mainScript : MonoBehaviour
{
    /// <summary>
    /// Starts a one-second iTween slide on all eight objects tagged panel1 to panel8: the panel
    /// whose number is passed goes to x 130 and every other one to x 530. Because the eight moves
    /// are started together, a second call during a slide starts new tweens toward the new targets.
    /// </summary>
    public virtual void SetPanel(int panel_number)
    {
        // The sound plays before the switch, so a number outside 1 to 8 still clicks but moves no
        // panel.
        soundClick.Play();
        // Each case repeats the same eight calls and differs only in which tag gets 130. A ninth
        // panel would need a new tag, a new case and a new line in every existing case.
        switch (panel_number)
        {
            case 1:
                {
                    // The Hashtable sets only "x" and "time", so iTween leaves the other position
                    // axes alone and takes 1 second to reach the target.
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel1"), new Hashtable() { { "x", 130 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel2"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel3"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel4"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel5"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel6"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel7"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel8"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                }
                break;
            case 2:
                {
                    // In case 2 only panel2 gets 130, so a panel shown by an earlier call slides
                    // back to 530 at the same time.
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel1"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel2"), new Hashtable() { { "x", 130 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel3"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel4"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel5"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel6"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel7"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel8"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                }
                break;
            case 3:
                {
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel1"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel2"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel3"), new Hashtable() { { "x", 130 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel4"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel5"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel6"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel7"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel8"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                }
                break;
            case 4:
                {
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel1"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel2"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel3"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel4"), new Hashtable() { { "x", 130 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel5"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel6"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel7"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel8"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                }
                break;
            case 5:
                {
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel1"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel2"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel3"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel4"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel5"), new Hashtable() { { "x", 130 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel6"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel7"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel8"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                }
                break;
            case 6:
                {
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel1"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel2"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel3"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel4"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel5"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel6"), new Hashtable() { { "x", 130 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel7"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel8"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                }
                break;
            case 7:
                {
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel1"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel2"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel3"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel4"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel5"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel6"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel7"), new Hashtable() { { "x", 130 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel8"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                }
                break;
            case 8:
                {
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel1"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel2"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel3"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel4"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel5"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel6"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel7"), new Hashtable() { { "x", 530 }, { "time", 1 } });
                    // Case 8 is the last one, and panel8 is the only panel that gets 130 here.
                    iTween.MoveTo(GameObject.FindGameObjectWithTag("panel8"), new Hashtable() { { "x", 130 }, { "time", 1 } });
                }
                break;
        }
    }
    
    /// <summary>
    /// Toggles between two base layers tagged facebase1 and facebase2. Whatever the state, no more
    /// than one of them is visible afterwards. A number other than 1 or 2 changes nothing.
    /// </summary>
    public virtual void SetBase(int base_number)
    {
        switch (base_number)
        {
            // For example, say facebase2 is showing and SetBase(1) is called. facebase1 is
            // disabled, so the else branch runs, which shows facebase1 and hides facebase2. A
            // second SetBase(1) then finds facebase1 enabled and hides both.
            case 1:
                {
                    // The test looks only at the chosen base. Both renderers are written in either
                    // branch, so the other base is always turned off.
                    if (GameObject.FindGameObjectWithTag("facebase1").GetComponent<Renderer>().enabled)
                    {
                        GameObject.FindGameObjectWithTag("facebase1").GetComponent<Renderer>().enabled = false;
                        GameObject.FindGameObjectWithTag("facebase2").GetComponent<Renderer>().enabled = false;
                    }
                    else
                    {
                        GameObject.FindGameObjectWithTag("facebase1").GetComponent<Renderer>().enabled = true;
                        GameObject.FindGameObjectWithTag("facebase2").GetComponent<Renderer>().enabled = false;
                    }
                }
                break;
            case 2:
                {
                    // This mirrors case 1 with the roles swapped. If facebase2 is visible, both
                    // are hidden; otherwise facebase2 is shown and facebase1 is hidden.
                    if (GameObject.FindGameObjectWithTag("facebase2").GetComponent<Renderer>().enabled)
                    {
                        GameObject.FindGameObjectWithTag("facebase1").GetComponent<Renderer>().enabled = false;
                        GameObject.FindGameObjectWithTag("facebase2").GetComponent<Renderer>().enabled = false;
                    }
                    else
                    {
                        GameObject.FindGameObjectWithTag("facebase1").GetComponent<Renderer>().enabled = false;
                        GameObject.FindGameObjectWithTag("facebase2").GetComponent<Renderer>().enabled = true;
                    }
                }
                break;
        }
    }
    /// <summary>
    /// Chooses or clears a frame on the layer tagged lapis_face. Suppose frame 3 is shown and
    /// visible. SetLapis(3) hides the layer, and SetLapis(3) again shows frame 3. SetLapis(4) while
    /// frame 3 is visible keeps the layer visible and sets frame 4.
    /// </summary>
    public virtual void SetLapis(int lapis_number)
    {
        // Both conditions must hold before the layer is hidden. A hidden layer whose index already
        // matches is shown again, not left hidden. The match reads indexOfFrameToUse, so it relies
        // on that field reflecting the number last passed to SetFrame. If the tag or component is
        // missing, the lookup or the as cast yields null and this line throws.
        if ((GameObject.FindGameObjectWithTag("lapis_face").GetComponent(typeof(scriptAnimation)) as scriptAnimation).indexOfFrameToUse == lapis_number && GameObject.FindGameObjectWithTag("lapis_face").GetComponent<Renderer>().enabled)
        {
            // Only the renderer is disabled here. The frame index is kept, so the next call with
            // the same number shows that frame again.
            GameObject.FindGameObjectWithTag("lapis_face").GetComponent<Renderer>().enabled = false;
        }
        else
        {
            // Enabling comes first; then the frame is set, either to switch frames or to reshow a
            // hidden layer.
            GameObject.FindGameObjectWithTag("lapis_face").GetComponent<Renderer>().enabled = true;
            (GameObject.FindGameObjectWithTag("lapis_face").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(lapis_number);
        }
    }
    /// <summary>
    /// Applies the same toggle rule as SetLapis to the object tagged sombra_face, with
    /// sombra_number as the frame.
    /// </summary>
    public virtual void SetSombra(int sombra_number)
    {
        // Hides only when sombra_number equals the current indexOfFrameToUse and the renderer is
        // on; otherwise the next branch shows the layer and sets the frame.
        if ((GameObject.FindGameObjectWithTag("sombra_face").GetComponent(typeof(scriptAnimation)) as scriptAnimation).indexOfFrameToUse == sombra_number && GameObject.FindGameObjectWithTag("sombra_face").GetComponent<Renderer>().enabled)
        {
            GameObject.FindGameObjectWithTag("sombra_face").GetComponent<Renderer>().enabled = false;
        }
        else
        {
            GameObject.FindGameObjectWithTag("sombra_face").GetComponent<Renderer>().enabled = true;
            (GameObject.FindGameObjectWithTag("sombra_face").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(sombra_number);
        }
    }
    /// <summary>
    /// Applies the same toggle rule to the object tagged rimel_face. Repeating one number switches
    /// that frame off and on; any other number changes the frame and leaves the layer visible.
    /// </summary>
    public virtual void SetRimel(int rimel_number)
    {
        // The check and both branches each look up rimel_face by tag, so a renamed tag breaks all
        // three lookups at once.
        if ((GameObject.FindGameObjectWithTag("rimel_face").GetComponent(typeof(scriptAnimation)) as scriptAnimation).indexOfFrameToUse == rimel_number && GameObject.FindGameObjectWithTag("rimel_face").GetComponent<Renderer>().enabled)
        {
            GameObject.FindGameObjectWithTag("rimel_face").GetComponent<Renderer>().enabled = false;
        }
        else
        {
            GameObject.FindGameObjectWithTag("rimel_face").GetComponent<Renderer>().enabled = true;
            (GameObject.FindGameObjectWithTag("rimel_face").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(rimel_number);
        }
    }
    /// <summary>
    /// Applies the same toggle rule to the object tagged olho_face, using olho_number as the frame
    /// index.
    /// </summary>
    public virtual void SetOlho(int olho_number)
    {
        // As in SetLapis, this compares against indexOfFrameToUse and the renderer state together;
        // a match on only one of them leads to the show-and-set branch.
        if ((GameObject.FindGameObjectWithTag("olho_face").GetComponent(typeof(scriptAnimation)) as scriptAnimation).indexOfFrameToUse == olho_number && GameObject.FindGameObjectWithTag("olho_face").GetComponent<Renderer>().enabled)
        {
            GameObject.FindGameObjectWithTag("olho_face").GetComponent<Renderer>().enabled = false;
        }
        else
        {
            GameObject.FindGameObjectWithTag("olho_face").GetComponent<Renderer>().enabled = true;
            (GameObject.FindGameObjectWithTag("olho_face").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(olho_number);
        }
    }
    /// <summary>
    /// Applies the same toggle rule to the object tagged blush_face, with blush_number as the frame
    /// to show or to clear.
    /// </summary>
    public virtual void SetBlush(int blush_number)
    {
        // Calling with the frame already visible hides blush_face; any other state leads to the
        // else branch.
        if ((GameObject.FindGameObjectWithTag("blush_face").GetComponent(typeof(scriptAnimation)) as scriptAnimation).indexOfFrameToUse == blush_number && GameObject.FindGameObjectWithTag("blush_face").GetComponent<Renderer>().enabled)
        {
            GameObject.FindGameObjectWithTag("blush_face").GetComponent<Renderer>().enabled = false;
        }
        else
        {
            // The layer is shown before SetFrame(blush_number) runs, matching the order used in
            // the other layer methods.
            GameObject.FindGameObjectWithTag("blush_face").GetComponent<Renderer>().enabled = true;
            (GameObject.FindGameObjectWithTag("blush_face").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(blush_number);
        }
    }
}
