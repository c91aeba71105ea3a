/*
 * These coroutines play a tap-driven sequence of care steps on one character. Each step shows a
 * tool sprite, moves it through fixed local positions with MoveObject, and fades overlay sprites
 * in or out with iTween. Each MoveObject runs as its own coroutine and is not waited on; a
 * WaitForSeconds of the same length keeps the legs in order. Steps hand over through shared
 * fields: isSabaoMode gates soaping, each canButtonN flag and the scaling of the matching button
 * tag mark which step can run next, and comingFromPepino picks the overlay to clear and the scene
 * to load.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;
public partial class mainScript : MonoBehaviour
{
    /// <summary>
    /// Soaps one of five face spots per tap; number_face picks the spot (1 to 5), and any other value
    /// or an already-soaped spot changes nothing. The next tool unlocks only once all five spots
    /// are soaped.
    /// </summary>
    public virtual IEnumerator TapDetergente(int number_face)
    {
        // isSabaoMode works as a lock. Each case clears it before its first yield, so a tap that
        // arrives while a sponge pass is running skips the whole method. It is set again at the
        // end unless all five spots are done.
        if (isSabaoMode)
        {
            // Every case follows the same steps: play the sound, show esponja1, sweep it over the
            // spot in 0.3 s legs, fade the matching sabao overlay to alpha 1 over 0.7 s, set its
            // flag, then park the sponge. The case order here does not affect which spot is
            // soaped.
            switch (number_face)
            {
                case 1:
                    if (!sabao1Show)
                    {
                        soundEsponja.Play();
                        isSabaoMode = false;
                        GameObject.FindGameObjectWithTag("esponja1").GetComponent<Renderer>().enabled = true;
                        // Each leg starts where the last one ended, so the sponge zigzags across
                        // the spot: x goes -80, -40, 0, 40, 80 while y alternates between -80 and
                        // -100.
                        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3((-80), (-80), (-2)), new Vector3((-40), (-100), (-2)), 0.3f));
                        yield return new WaitForSeconds(0.3f);
                        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3((-40), (-100), (-2)), new Vector3((0.0f), (-80), (-2)), 0.3f));
                        yield return new WaitForSeconds(0.3f);
                        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3((0.0f), (-80), (-2)), new Vector3(40, (-100), (-2)), 0.3f));
                        // The fade starts during the third leg and lasts 0.7 s. Only 0.6 s of
                        // waits remain, so the overlay may still be fading when the completion
                        // check runs.
                        iTween.FadeTo(GameObject.FindGameObjectWithTag("sabao1"), new Hash() { { "a", (1) }, { "time", (0.7f) } });
                        // The flag is set before the last yields. Because isSabaoMode is already
                        // false, no other tap can test this flag in between.
                        sabao1Show = true;
                        yield return new WaitForSeconds(0.3f);
                        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(40, (-100), (-2)), new Vector3(80, (-80), (-2)), 0.3f));
                        yield return new WaitForSeconds(0.3f);
                        // Parks the sponge at (215, -215). Its renderer stays enabled, so it
                        // remains visible there between taps until all five spots are soaped.
                        GameObject.FindGameObjectWithTag("esponja1").transform.localPosition = new Vector3(215, (-215), (-2));
                    }
                    break;
                case 4:
                    if (!sabao4Show)
                    {
                        soundEsponja.Play();
                        isSabaoMode = false;
                        GameObject.FindGameObjectWithTag("esponja1").GetComponent<Renderer>().enabled = true;
                        // This spot zigzags with x alternating between -105 and -45 while y steps
                        // down by 15, from -200 to -260.
                        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3((-105), (-200), (-2)), new Vector3((-45), (-215), (-2)), 0.3f));
                        yield return new WaitForSeconds(0.3f);
                        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3((-45), (-215), (-2)), new Vector3((-105), (-230), (-2)), 0.3f));
                        yield return new WaitForSeconds(0.3f);
                        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3((-105), (-230), (-2)), new Vector3((-45), (-245), (-2)), 0.3f));
                        iTween.FadeTo(GameObject.FindGameObjectWithTag("sabao4"), new Hash() { { "a", (1) }, { "time", (0.7f) } });
                        sabao4Show = true;
                        yield return new WaitForSeconds(0.3f);
                        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3((-45), (-245), (-2)), new Vector3((-105), (-260), (-2)), 0.3f));
                        yield return new WaitForSeconds(0.3f);
                        GameObject.FindGameObjectWithTag("esponja1").transform.localPosition = new Vector3(215, (-215), (-2));
                    }
                    break;
                case 5:
                    if (!sabao5Show)
                    {
                        soundEsponja.Play();
                        isSabaoMode = false;
                        GameObject.FindGameObjectWithTag("esponja1").GetComponent<Renderer>().enabled = true;
                        // The same zigzag as the previous spot, shifted to the other side: x
                        // alternates between 50 and 100.
                        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(50, (-200), (-2)), new Vector3(100, (-215), (-2)), 0.3f));
                        yield return new WaitForSeconds(0.3f);
                        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(100, (-215), (-2)), new Vector3(50, (-230), (-2)), 0.3f));
                        yield return new WaitForSeconds(0.3f);
                        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(50, (-230), (-2)), new Vector3(100, (-245), (-2)), 0.3f));
                        iTween.FadeTo(GameObject.FindGameObjectWithTag("sabao5"), new Hash() { { "a", (1) }, { "time", (0.7f) } });
                        sabao5Show = true;
                        yield return new WaitForSeconds(0.3f);
                        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(100, (-245), (-2)), new Vector3(50, (-260), (-2)), 0.3f));
                        yield return new WaitForSeconds(0.3f);
                        GameObject.FindGameObjectWithTag("esponja1").transform.localPosition = new Vector3(215, (-215), (-2));
                    }
                    break;
                case 2:
                    if (!sabao2Show)
                    {
                        soundEsponja.Play();
                        isSabaoMode = false;
                        GameObject.FindGameObjectWithTag("esponja1").GetComponent<Renderer>().enabled = true;
                        // The passes run x from -60 to 60 while y alternates between -295 and
                        // -320.
                        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3((-60), (-295), (-2)), new Vector3((-30), (-320), (-2)), 0.3f));
                        yield return new WaitForSeconds(0.3f);
                        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3((-30), (-320), (-2)), new Vector3((0.0f), (-295), (-2)), 0.3f));
                        yield return new WaitForSeconds(0.3f);
                        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3((0.0f), (-295), (-2)), new Vector3(30, (-320), (-2)), 0.3f));
                        iTween.FadeTo(GameObject.FindGameObjectWithTag("sabao2"), new Hash() { { "a", (1) }, { "time", (0.7f) } });
                        sabao2Show = true;
                        yield return new WaitForSeconds(0.3f);
                        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(30, (-320), (-2)), new Vector3(60, (-295), (-2)), 0.3f));
                        yield return new WaitForSeconds(0.3f);
                        GameObject.FindGameObjectWithTag("esponja1").transform.localPosition = new Vector3(215, (-215), (-2));
                    }
                    break;
                case 3:
                    if (!sabao3Show)
                    {
                        soundEsponja.Play();
                        isSabaoMode = false;
                        GameObject.FindGameObjectWithTag("esponja1").GetComponent<Renderer>().enabled = true;
                        // This spot has only two legs, down and back up along x = 0. The fade
                        // therefore starts with the first leg, and the whole pass takes 0.6 s
                        // instead of 1.2 s.
                        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3((0.0f), (-130), (-2)), new Vector3((0.0f), (-215), (-2)), 0.3f));
                        iTween.FadeTo(GameObject.FindGameObjectWithTag("sabao3"), new Hash() { { "a", (1) }, { "time", (0.7f) } });
                        sabao3Show = true;
                        yield return new WaitForSeconds(0.3f);
                        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3((0.0f), (-215), (-2)), new Vector3((0.0f), (-130), (-2)), 0.3f));
                        yield return new WaitForSeconds(0.3f);
                        GameObject.FindGameObjectWithTag("esponja1").transform.localPosition = new Vector3(215, (-215), (-2));
                    }
                    break;
            }

            // This check runs after every call that passes the gate, including calls with a number
            // outside 1 to 5. Such a call skips the switch and only sets isSabaoMode true again.
            // After the fifth distinct spot, isSabaoMode stays false, so later taps do nothing
            // until other code sets it.
            if (sabao1Show && sabao2Show && sabao3Show && sabao4Show && sabao5Show)
            {
                // Calls ActivateButton2 and then hides the parked sponge.
                ActivateButton2();
                GameObject.FindGameObjectWithTag("esponja1").GetComponent<Renderer>().enabled = false;
            }
            else
            {
                // Reopens soaping for the next tap.
                isSabaoMode = true;
            }
        }
    }

    public virtual IEnumerator TapAgua()
    {
        // Disabling button2 and stopping its scale animation keeps the rinse from starting again
        // while it runs.
        canButton2 = false;
        (((scriptAnimation)GameObject.FindGameObjectWithTag("button2").GetComponent(typeof(scriptAnimation)))).isScaleAnimated = false;
        isChuveiroMode = false;
        GameObject.FindGameObjectWithTag("chuveiro").GetComponent<Renderer>().enabled = true;
        GameObject.FindGameObjectWithTag("chuveiro_espuma").GetComponent<Renderer>().enabled = true;
        GameObject.FindGameObjectWithTag("agua").GetComponent<Renderer>().enabled = true;
        soundWash.Play();
        // The shower and foam sprites each drop 240 units over 1.5 s in parallel. The foam stays
        // 15 units right of and 260 units below the shower.
        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("chuveiro").transform, new Vector3(0, 220, (-3)), new Vector3(0, (-20), (-3)), 1.5f));
        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("chuveiro_espuma").transform, new Vector3(15, (-40), (-3)), new Vector3(15, (-280), (-3)), 1.5f));
        // With comingFromPepino, only the mascara overlay fades out, over 1 s. Otherwise the five
        // sabao overlays fade out after a 0.7 s delay. All five flags are then cleared, so soaping
        // can later be done again from the start.
        if (comingFromPepino)
        {
            iTween.FadeTo(GameObject.FindGameObjectWithTag("mascara"), 0, 1);
        }
        else
        {
            iTween.FadeTo(GameObject.FindGameObjectWithTag("sabao1"), new Hash() { { "a", (0) }, { "time", (0.7f) }, { "delay", 0.7f } });
            iTween.FadeTo(GameObject.FindGameObjectWithTag("sabao2"), new Hash() { { "a", (0) }, { "time", (0.7f) }, { "delay", 0.7f } });
            iTween.FadeTo(GameObject.FindGameObjectWithTag("sabao3"), new Hash() { { "a", (0) }, { "time", (0.7f) }, { "delay", 0.7f } });
            iTween.FadeTo(GameObject.FindGameObjectWithTag("sabao4"), new Hash() { { "a", (0) }, { "time", (0.7f) }, { "delay", 0.7f } });
            iTween.FadeTo(GameObject.FindGameObjectWithTag("sabao5"), new Hash() { { "a", (0) }, { "time", (0.7f) }, { "delay", 0.7f } });
            sabao1Show = false;
            sabao2Show = false;
            sabao3Show = false;
            sabao4Show = false;
            sabao5Show = false;
        }
        // This wait matches the 1.5 s moves, so the sprites are hidden only after they reach their
        // end points.
        yield return new WaitForSeconds(1.5f);
        GameObject.FindGameObjectWithTag("mugridade").GetComponent<Renderer>().enabled = false;
        GameObject.FindGameObjectWithTag("chuveiro").GetComponent<Renderer>().enabled = false;
        GameObject.FindGameObjectWithTag("chuveiro_espuma").GetComponent<Renderer>().enabled = false;
        GameObject.FindGameObjectWithTag("agua").GetComponent<Renderer>().enabled = false;
        // Only y is reset to the start values (220 for the shower, -40 for the foam), so the next
        // rinse starts from the top. x and z are kept as they are.
        Vector3 chuveiroPosition = GameObject.FindGameObjectWithTag("chuveiro").transform.localPosition;
        chuveiroPosition.y = 220;
        GameObject.FindGameObjectWithTag("chuveiro").transform.localPosition = chuveiroPosition;
        Vector3 espumaPosition = GameObject.FindGameObjectWithTag("chuveiro_espuma").transform.localPosition;
        espumaPosition.y = -40;
        GameObject.FindGameObjectWithTag("chuveiro_espuma").transform.localPosition = espumaPosition;
        // Hides girleyes, then fades gotinhas in over 1 s while it slides down 15 units.
        GameObject.FindGameObjectWithTag("girleyes").GetComponent<Renderer>().enabled = false;
        iTween.FadeTo(GameObject.FindGameObjectWithTag("gotinhas"), 1, 1);
        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("gotinhas").transform, new Vector3(0, (-200), (-1.5f)), new Vector3(0, (-215), (-1.5f)), 1));
        // The next step, the towel, is unlocked only after the rinse has finished.
        canButton3 = true;
        (((scriptAnimation)GameObject.FindGameObjectWithTag("button3").GetComponent(typeof(scriptAnimation)))).isScaleAnimated = true;
    }

    public virtual IEnumerator TapToalha()
    {
        // Disables button3 and stops its scaling so the towel pass cannot start twice.
        canButton3 = false;
        (((scriptAnimation)GameObject.FindGameObjectWithTag("button3").GetComponent(typeof(scriptAnimation)))).isScaleAnimated = false;
        GameObject.FindGameObjectWithTag("girleyes").GetComponent<Renderer>().enabled = true;
        GameObject.FindGameObjectWithTag("toalha").GetComponent<Renderer>().enabled = true;
        // The towel makes five 0.5 s legs, swinging x between -70 and 70 while y drops 60 per leg,
        // from -180 to -480.
        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("toalha").transform, new Vector3((-70), (-180), (-3)), new Vector3(70, (-240), (-3)), 0.5f));
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("toalha").transform, new Vector3(70, (-240), (-3)), new Vector3((-70), (-300), (-3)), 0.5f));
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("toalha").transform, new Vector3((-70), (-300), (-3)), new Vector3(70, (-360), (-3)), 0.5f));
        yield return new WaitForSeconds(0.5f);
        // The droplets fade out during the fourth leg, over 1 s, which lasts until the towel is
        // hidden.
        iTween.FadeTo(GameObject.FindGameObjectWithTag("gotinhas"), 0, 1);
        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("toalha").transform, new Vector3(70, (-360), (-3)), new Vector3((-70), (-420), (-3)), 0.5f));
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("toalha").transform, new Vector3((-70), (-420), (-3)), new Vector3(70, (-480), (-3)), 0.5f));
        yield return new WaitForSeconds(0.5f);
        GameObject.FindGameObjectWithTag("toalha").GetComponent<Renderer>().enabled = false;
        // An extra 0.5 s pause after hiding the towel, then girleyes is hidden before the scene
        // changes.
        yield return new WaitForSeconds(0.5f);
        GameObject.FindGameObjectWithTag("girleyes").GetComponent<Renderer>().enabled = false;
        // The same comingFromPepino flag that chose the overlay to rinse off also chooses the next
        // scene: SetScene3 if set, SetScene2 if not.
        if (comingFromPepino)
        {
            this.SetScene3();
        }
        else
        {
            this.SetScene2();
        }
    }

    public virtual IEnumerator TapMask()
    {
        // Disables button4 and stops its scaling so the mask pass cannot start twice.
        canButton4 = false;
        (((scriptAnimation)GameObject.FindGameObjectWithTag("button4").GetComponent(typeof(scriptAnimation)))).isScaleAnimated = false;
        GameObject.FindGameObjectWithTag("girleyes").GetComponent<Renderer>().enabled = true;
        GameObject.FindGameObjectWithTag("esponja2").GetComponent<Renderer>().enabled = true;
        // esponja2 makes four 0.5 s legs, swinging x between 0 and -160 while y drops 40 per leg,
        // from -80 to -240.
        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja2").transform, new Vector3(0, (-80), (-3)), new Vector3((-160), (-120), (-3)), 0.5f));
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja2").transform, new Vector3((-160), (-120), (-3)), new Vector3(0, (-160), (-3)), 0.5f));
        yield return new WaitForSeconds(0.5f);
        // mascara fades to alpha 1 over 1 s, starting mid-pass. TapAgua fades this same overlay
        // out again when comingFromPepino is set.
        iTween.FadeTo(GameObject.FindGameObjectWithTag("mascara"), 1, 1);
        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja2").transform, new Vector3(0, (-160), (-3)), new Vector3((-160), (-200), (-3)), 0.5f));
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja2").transform, new Vector3((-160), (-200), (-3)), new Vector3(0, (-240), (-3)), 0.5f));
        yield return new WaitForSeconds(0.5f);
        // Unlike the towel step, girleyes stays enabled here after the tool is hidden.
        GameObject.FindGameObjectWithTag("esponja2").GetComponent<Renderer>().enabled = false;
        yield return new WaitForSeconds(0.5f);
        // After a 0.5 s pause, button5 is unlocked and starts scaling.
        canButton5 = true;
        (((scriptAnimation)GameObject.FindGameObjectWithTag("button5").GetComponent(typeof(scriptAnimation)))).isScaleAnimated = true;
    }
}
