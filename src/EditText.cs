/*
 * Takes an eight-digit birthday from keypad buttons and reduces it to a single value, showing
 * every intermediate step in its own Text. Digits live in txtBirthDay[1..8] and txtBirthDay[0] is
 * the cursor moved over the active slot; each digit button writes at iPos, advances it and wraps
 * after slot 8. Update runs CalV every frame, which fills txtV, and btnENTER turns the last value
 * shown there into a sprite index.
 */
using UnityEngine;
using UnityEngine.UI;

public class EditText : MonoBehaviour
{

    public GameObject goResult;
    public Sprite[] spResults;
    public GameObject goImgResult;
    private Image imgResult;
    /// <summary>
    /// Slots start at 1 because index 0 is the cursor.
    /// </summary>
    int iPos = 1;
    public Text[] txtBirthDay;
    /// <summary>
    /// Needs 13 entries: 0 to 7 mirror the digits, 8 and 9 hold the first tens and units, 10 and 11
    /// the second pair, and 12 the final value.
    /// </summary>
    public Text[] txtV;
    // Start is called before the first frame update
    void Start()
    {
        txtBirthDay[0].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
        imgResult = goImgResult.GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        CalV();
    }

    void CalV()
    {
        for (int i = 0; i < 8; i++)
        {
            // The index shifts by one to skip the cursor at txtBirthDay[0].
            txtV[i].text = txtBirthDay[i + 1].text;
        }
        int tens, units;
        int s = 0;
        // Parsing throws unless every digit slot holds an integer string.
        for (int i = 0; i < 8; i++) s = s + int.Parse(txtV[i].text);
        // Worked case: digits 1, 9, 8, 5, 0, 7, 2, 3 sum to 35; tens 3 and units 5 add to 8, then
        // tens 0 and units 8 give a final 8.
        tens = Mathf.FloorToInt(s / 10);
        txtV[8].text = tens.ToString();
        units = s % 10;
        txtV[9].text = units.ToString();
        s = tens + units;
        tens = Mathf.FloorToInt(s / 10);
        txtV[10].text = tens.ToString();
        units = s % 10;
        txtV[11].text = units.ToString();
        // Eight digits sum to at most 72, so the first pair adds to at most 15 and this final
        // value is at most 9.
        s = tens + units;
        txtV[12].text = s.ToString();
    }

    public void btn0()
    {
        txtBirthDay[iPos].text = "0";
        iPos++;
        // After slot 8 input restarts at slot 1 and overwrites the first digit.
        if (iPos > 8) iPos = 1;
        txtBirthDay[0].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btn1()
    {
        txtBirthDay[iPos].text = "1";
        iPos++;
        if (iPos > 8) iPos = 1;
        txtBirthDay[0].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btn2()
    {
        txtBirthDay[iPos].text = "2";
        iPos++;
        if (iPos > 8) iPos = 1;
        txtBirthDay[0].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btn3()
    {
        txtBirthDay[iPos].text = "3";
        iPos++;
        if (iPos > 8) iPos = 1;
        txtBirthDay[0].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btn4()
    {
        txtBirthDay[iPos].text = "4";
        iPos++;
        if (iPos > 8) iPos = 1;
        txtBirthDay[0].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btn5()
    {
        txtBirthDay[iPos].text = "5";
        iPos++;
        if (iPos > 8) iPos = 1;
        txtBirthDay[0].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btn6()
    {
        txtBirthDay[iPos].text = "6";
        iPos++;
        if (iPos > 8) iPos = 1;
        txtBirthDay[0].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btn7()
    {
        txtBirthDay[iPos].text = "7";
        iPos++;
        if (iPos > 8) iPos = 1;
        txtBirthDay[0].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btn8()
    {
        txtBirthDay[iPos].text = "8";
        iPos++;
        if (iPos > 8) iPos = 1;
        txtBirthDay[0].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btn9()
    {
        txtBirthDay[iPos].text = "9";
        iPos++;
        if (iPos > 8) iPos = 1;
        txtBirthDay[0].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
    }
    public void btnBS()
    {
        // Moves back without clearing the slot and never onto the cursor at index 0.
        if (iPos > 1)
        {
            iPos--;
            txtBirthDay[0].gameObject.transform.position = txtBirthDay[iPos].gameObject.transform.position;
        }
    }

    public void btnENTER()
    {
        // Reads the final value written by CalV; a value n selects spResults[n - 1].
        int idxResult = int.Parse(txtV[12].text);
        imgResult.sprite = spResults[idxResult-1];
    }
}
