/*
 * Takes an eight-digit birthday typed one digit at a time through on-screen buttons, reduces it to
 * one number and shows a matching result sprite. Each digit button writes into the slot at iPos,
 * advances iPos and moves the cursor text, txtBirthDay[8], over the next slot; btnBS only moves
 * the cursor back. Update recomputes the reduced value into txtV every frame and shows or hides
 * digit buttons for the slot being typed, so the month slots accept only some digits. btnENTER
 * reads txtV back as a number and picks the sprite at that number minus one.
 */
using UnityEngine;
using UnityEngine.UI;

public class ET : MonoBehaviour
{

    /// <summary>
    /// Slots 0 to 7 hold the digits; slot 8 is the cursor marker that is moved over the active slot
    /// and is never summed.
    /// </summary>
    public Text[] txtBirthDay;
    public Text txtV;
    public GameObject goImgResult;
    /// <summary>
    /// Indexed by digit: goBtn[d] is the button for digit d, which the switch in Update relies on
    /// when it hides buttons 2 to 9.
    /// </summary>
    public GameObject[] goBtn;
    Image imgResult;
    /// <summary>
    /// Slot the next digit goes into, kept in 0..7 by the wrap in the digit buttons.
    /// </summary>
    int iPos = 0;
    public Sprite[] spResults;
    // Start is called before the first frame update
    void Start()
    {
        // Places the cursor over slot 0 before any input.
        txtBirthDay[8].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
        imgResult = goImgResult.GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        int s, v1, v2;
        int sum = 0;
        for (s=0;s<8;s++)
        {
            // int.Parse throws unless every slot from 0 to 7 holds an integer string, so those
            // Text components must already hold digits in the scene.
            sum += int.Parse(txtBirthDay[s].text);
        }
        // Two rounds of adding tens and units: a sum of 29 gives 2 + 9 = 11, then 1 + 1 = 2. Eight
        // digits sum to at most 72, so v3 is at most 15 and v4 at most 9. sum / 10 is already
        // integer division, so FloorToInt does not change it.
        v1 = Mathf.FloorToInt(sum / 10);
        v2 = sum % 10;
        int v3 = v1 + v2;
        v1 = Mathf.FloorToInt(v3 / 10);
        v2 = v3 % 10;
        int v4 = v1 + v2;
        txtV.text= v4.ToString();
        // Each case calls EnableBtn first, so buttons hidden for one slot come back once iPos
        // moves on; the hiding is redone every frame.
        switch(iPos)
        {
            // Slot 4 is the tens digit of the month, so only buttons 0 and 1 stay visible.
            case 4: EnableBtn();
                goBtn[2].SetActive(false);
                goBtn[3].SetActive(false);
                goBtn[4].SetActive(false);
                goBtn[5].SetActive(false);
                goBtn[6].SetActive(false);
                goBtn[7].SetActive(false);
                goBtn[8].SetActive(false);
                goBtn[9].SetActive(false);
                break;
            case 5: EnableBtn();
                // With a month tens digit of 1, only 0, 1 and 2 remain, which keeps the month at
                // 12 or less.
                if (txtBirthDay[4].text=="1")
                {
                    goBtn[3].SetActive(false);
                    goBtn[4].SetActive(false);
                    goBtn[5].SetActive(false);
                    goBtn[6].SetActive(false);
                    goBtn[7].SetActive(false);
                    goBtn[8].SetActive(false);
                    goBtn[9].SetActive(false);
                }
                break;
            case 6: EnableBtn();
                int month;
                month = int.Parse(txtBirthDay[4].text) * 10;
                month += int.Parse(txtBirthDay[5].text);
                // While the cursor is on slot 6, txtV shows the month from slots 4 and 5 instead
                // of the reduced sum, so "1" and "2" give 12, and btnENTER pressed at this point
                // reads that month.
                txtV.text=month.ToString();
                break;
            default: EnableBtn(); break;
        }
    }
    public void EnableBtn()
    {
        for (int i=0;i<10;i++) goBtn[i].SetActive(true);
    }
    public void btn0()
    {
        txtBirthDay[iPos].text = "0";
        // Wraps from slot 7 back to 0, so a ninth digit overwrites the first.
        iPos=(iPos+1)%8;
        txtBirthDay[8].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btn1()
    {
        txtBirthDay[iPos].text = "1";
        iPos = (iPos + 1) % 8;
        txtBirthDay[8].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btn2()
    {
        txtBirthDay[iPos].text = "2";
        iPos = (iPos + 1) % 8;
        txtBirthDay[8].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btn3()
    {
        txtBirthDay[iPos].text = "3";
        iPos = (iPos + 1) % 8;
        txtBirthDay[8].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btn4()
    {
        txtBirthDay[iPos].text = "4";
        iPos = (iPos + 1) % 8;
        txtBirthDay[8].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btn5()
    {
        txtBirthDay[iPos].text = "5";
        iPos = (iPos + 1) % 8;
        txtBirthDay[8].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btn6()
    {
        txtBirthDay[iPos].text = "6";
        iPos = (iPos + 1) % 8;
        txtBirthDay[8].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btn7()
    {
        txtBirthDay[iPos].text = "7";
        iPos = (iPos + 1) % 8;
        txtBirthDay[8].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btn8()
    {
        txtBirthDay[iPos].text = "8";
        iPos = (iPos + 1) % 8;
        txtBirthDay[8].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btn9()
    {
        txtBirthDay[iPos].text = "9";
        iPos = (iPos + 1) % 8;
        txtBirthDay[8].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btnBS()
    {
        // Moves back without clearing the slot and stops at slot 0 instead of wrapping.
        if (iPos > 0)
        {
            iPos--;
            txtBirthDay[8].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
        }
    }
    public void btnENTER()
    {
        int idxResult = int.Parse(txtV.text);
        // Values start at 1 while the array starts at 0, so a value of 8 shows spResults[7].
        imgResult.sprite = spResults[idxResult - 1];
    }
}
