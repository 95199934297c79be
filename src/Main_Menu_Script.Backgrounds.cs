/*
 * Animates menu screens using Time.deltaTime, so every speed here is in units per second. The main
 * menu drifts a bird and a cloud with wraparound, scales the sun and bobs one of four buttons at a
 * time, cycling through them. Four panel backgrounds each scroll a grid of tiles down and right,
 * jumping a tile back by one full grid span when it leaves the area. Arrow indicators are armed by
 * TopUI_Plus_Minus_Start and then slide and fade in TopUI_Plus_Minus_Operation. MMP_Icon_Pos,
 * MMP_Icon_UD, MMP_Icon_Move_Kind and MMP_ArrowUD_AniCount keep their values from one call to the
 * next.
 */
using UnityEngine;

public partial class Main_Menu_Script : MonoBehaviour 
{
	/// <summary>
	/// Each call advances the decorations by one time step: positions are moved by Translate and
	/// then wrapped, and the bob value is used for this call's positions before it is advanced for
	/// the next.
	/// </summary>
	private void MainMenu_BG_Operation()
	{
        #region 배경관련.
        // 움직이는 것들
        // 새
        MMP_BG_Bird_Ime.transform.Translate(Time.deltaTime * -20 , 0, 0 );
        // The bird moves left 20 per second; once local x reaches -220 it jumps to 220, keeping y
        // and z, so it loops across a 440-wide band.
        if( MMP_BG_Bird_Ime.transform.localPosition.x <= -220 )       { MMP_BG_Bird_Ime.transform.localPosition = new Vector3( 220 , MMP_BG_Bird_Ime.transform.localPosition.y , MMP_BG_Bird_Ime.transform.localPosition.z );}
        
		// 구름
		MMP_BG_Cloud_0_Ime.transform.Translate(Time.deltaTime * 5 , 0, 0 );
        // The cloud drifts right at 5 per second and wraps from 220 back to -220.
        if( MMP_BG_Cloud_0_Ime.transform.localPosition.x >= 220 )       { MMP_BG_Cloud_0_Ime.transform.localPosition = new Vector3( -220 , MMP_BG_Cloud_0_Ime.transform.localPosition.y , MMP_BG_Cloud_0_Ime.transform.localPosition.z );}

        // Only the button picked by MMP_Icon_Move_Kind gets the bob offset, and the other three
        // are rewritten to their rest heights, so the last bobbing button snaps back when the kind
        // changes; for example, kind 2 puts Senbe at -24 plus the offset and the others at -23,
        // -53.5 and 33.
        if (MMP_Icon_Move_Kind == 0)
        {
            MMP_Police_Button.transform.localPosition = new Vector3(MMP_Police_Button.transform.localPosition.x, -23 + MMP_Icon_Pos, MMP_Police_Button.transform.localPosition.z);
            MMP_ItemShop_Button.transform.localPosition = new Vector3(MMP_ItemShop_Button.transform.localPosition.x, -53.5f , MMP_ItemShop_Button.transform.localPosition.z);
            MMP_Senbe_Button.transform.localPosition = new Vector3(MMP_Senbe_Button.transform.localPosition.x, -24, MMP_Senbe_Button.transform.localPosition.z);
            MMP_WorldMap_Button.transform.localPosition = new Vector3(MMP_WorldMap_Button.transform.localPosition.x,       33, MMP_WorldMap_Button.transform.localPosition.z);
        }
        else
        if (MMP_Icon_Move_Kind == 1)
        {
            MMP_Police_Button.transform.localPosition = new Vector3(MMP_Police_Button.transform.localPosition.x, -23, MMP_Police_Button.transform.localPosition.z);
            MMP_ItemShop_Button.transform.localPosition = new Vector3(MMP_ItemShop_Button.transform.localPosition.x, -53.5f + MMP_Icon_Pos, MMP_ItemShop_Button.transform.localPosition.z);
            MMP_Senbe_Button.transform.localPosition = new Vector3(MMP_Senbe_Button.transform.localPosition.x, -24, MMP_Senbe_Button.transform.localPosition.z);
            MMP_WorldMap_Button.transform.localPosition = new Vector3(MMP_WorldMap_Button.transform.localPosition.x, 33, MMP_WorldMap_Button.transform.localPosition.z);
        }
        else
        if (MMP_Icon_Move_Kind == 2)
        {
            MMP_Police_Button.transform.localPosition = new Vector3(MMP_Police_Button.transform.localPosition.x, -23, MMP_Police_Button.transform.localPosition.z);
            MMP_ItemShop_Button.transform.localPosition = new Vector3(MMP_ItemShop_Button.transform.localPosition.x, -53.5f , MMP_ItemShop_Button.transform.localPosition.z);
            MMP_Senbe_Button.transform.localPosition = new Vector3(MMP_Senbe_Button.transform.localPosition.x, -24 + MMP_Icon_Pos , MMP_Senbe_Button.transform.localPosition.z);
            MMP_WorldMap_Button.transform.localPosition = new Vector3(MMP_WorldMap_Button.transform.localPosition.x, 33, MMP_WorldMap_Button.transform.localPosition.z);
        }
        else
        if (MMP_Icon_Move_Kind == 3)
        {
            MMP_Police_Button.transform.localPosition = new Vector3(MMP_Police_Button.transform.localPosition.x, -23, MMP_Police_Button.transform.localPosition.z);
            MMP_ItemShop_Button.transform.localPosition = new Vector3(MMP_ItemShop_Button.transform.localPosition.x, -53.5f , MMP_ItemShop_Button.transform.localPosition.z);
            MMP_Senbe_Button.transform.localPosition = new Vector3(MMP_Senbe_Button.transform.localPosition.x, -24, MMP_Senbe_Button.transform.localPosition.z);
            MMP_WorldMap_Button.transform.localPosition = new Vector3(MMP_WorldMap_Button.transform.localPosition.x, 33 + MMP_Icon_Pos, MMP_WorldMap_Button.transform.localPosition.z);
        }

        // 크기값 변환
        MMP_BG_Sun_Ime.transform.localScale = new Vector3( 1.0f + (MMP_Icon_Pos * 0.02f) , 1.0f + (MMP_Icon_Pos * 0.02f) , 1.0f );
        // The sun was scaled just above from this offset: 0 to 3 gives a scale of 1.0 to 1.06.
        // MMP_Icon_UD 0 means rising and any other value means falling. At 7 per second the offset
        // rises from 0 to 3 in about 0.43 s, so one button's bob takes about 0.86 s and all four
        // take about 3.4 s.
        if (MMP_Icon_UD == 0)
        {
            MMP_Icon_Pos += (Time.deltaTime * 7.0f);
            if (MMP_Icon_Pos >= 3.0f)
            {
                // Clamping drops any overshoot from a long frame: 2.95 plus 0.1 becomes 3, not
                // 3.05, before the direction flips.
                MMP_Icon_Pos = 3.0f;
                MMP_Icon_UD = 1;
            }
        }
        else
        {
            MMP_Icon_Pos -= (Time.deltaTime * 7.0f);
            if (MMP_Icon_Pos <= 0.0f)
            {
                MMP_Icon_Pos = 0.0f;
                MMP_Icon_UD = 0;
                // A button's turn ends only when the offset has come back down to 0. The turn then
                // passes to the next button, in the order Police, ItemShop, Senbe, WorldMap, and
                // wraps from 3 back to 0.
                if ((++MMP_Icon_Move_Kind) >= 4)
                {
                    MMP_Icon_Move_Kind = 0;
                }
            }
        }
        #endregion
	}

	/// <summary>
	/// Row transforms in PMP_Move_H_BG move down 25 per second. Cells in PMP_Move_W_BG, indexed by
	/// row and column, move right at the same speed. Any tile that passes a limit is moved back by
	/// the grid's full height or width.
	/// </summary>
	private void Police_BG_Operation()
	{
        #region 경찰 배경 관련.
        int Police_H = PMP_Move_H_BG.Length;
        // The column count is fixed at 6, so PMP_Move_W_BG needs at least 6 columns, and at least
        // as many rows as PMP_Move_H_BG has entries.
        int Police_W = 6;

        // These are the spacings between tiles; a wrap moves a tile by spacing times count, which
        // puts it just past the far edge of the grid.
        float tempCalc_H = 59.8f;
        float tempCalc_W = 79.8f;
        // 이동.
        for (int i = 0; i < Police_H; i++)
        {
            PMP_Move_H_BG[i].Translate(0, Time.deltaTime * -25, 0);
            for (int j1 = 0; j1 < Police_W; j1++)
            {
                PMP_Move_W_BG[i, j1].Translate(Time.deltaTime * 25, 0, 0);
            }
        }

        // 높이가 벗어난지 확인
        for (int i = 0; i < Police_H; i++)
        {
            if (PMP_Move_H_BG[i].localPosition.y <= -150)
            {
                // With 5 rows the jump is 59.8 × 5 = 299, so a row at -150 moves to 149 and keeps
                // its place in the loop.
                PMP_Move_H_BG[i].localPosition = new Vector3(PMP_Move_H_BG[i].localPosition.x, PMP_Move_H_BG[i].localPosition.y + (tempCalc_H * Police_H), PMP_Move_H_BG[i].localPosition.z);
            }
        }

		// 넓이가 벗어난지 확인
        for (int i = 0; i < Police_H; i++)
        {
            for (int j1 = 0; j1 < Police_W; j1++)
            {
                if (PMP_Move_W_BG[i, j1].localPosition.x >= 430)
                {
                    // The jump is 79.8 × 6 = 478.8, so a cell that reaches 430 moves to -48.8.
                    // Subtracting the span, rather than setting a fixed x, keeps the distance it
                    // overshot.
                    PMP_Move_W_BG[i, j1].localPosition = new Vector3(PMP_Move_W_BG[i, j1].localPosition.x - (tempCalc_W * Police_W), PMP_Move_W_BG[i, j1].localPosition.y, PMP_Move_W_BG[i, j1].localPosition.z);
                }
            }
        }
        #endregion
	}

	/// <summary>
	/// Uses the same scroll-and-wrap logic as the police background, with the ISP arrays and the
	/// same speeds, limits and spacings.
	/// </summary>
	private void ItemShop_BG_Operation()
	{
        #region 아이템상점 배경 처리.
        int ItemShop_H = ISP_Move_H_BG.Length;
        int ItemShop_W = 6;
        float tempCalc_H = 59.8f;
        float tempCalc_W = 79.8f;

        // 이동.
        for (int i = 0; i < ItemShop_H; i++)
        {
            ISP_Move_H_BG[i].Translate(0, Time.deltaTime * -25, 0);
            for (int j1 = 0; j1 < ItemShop_W; j1++)
            {
                ISP_Move_W_BG[i, j1].Translate(Time.deltaTime * 25, 0, 0);
            }
        }
        // 높이가 벗어난지 확인
        for (int i = 0; i < ItemShop_H; i++)
        {
            if (ISP_Move_H_BG[i].localPosition.y <= -150)
            {
                ISP_Move_H_BG[i].localPosition = new Vector3(ISP_Move_H_BG[i].localPosition.x, ISP_Move_H_BG[i].localPosition.y + (tempCalc_H * ItemShop_H), ISP_Move_H_BG[i].localPosition.z);
            }
        }
        // 넓이가 벗어난지 확인
        for (int i = 0; i < ItemShop_H; i++)
        {
            for (int j1 = 0; j1 < ItemShop_W; j1++)
            {
                if (ISP_Move_W_BG[i, j1].localPosition.x >= 430)
                {
                    ISP_Move_W_BG[i, j1].localPosition = new Vector3(ISP_Move_W_BG[i, j1].localPosition.x - (tempCalc_W * ItemShop_W), ISP_Move_W_BG[i, j1].localPosition.y, ISP_Move_W_BG[i, j1].localPosition.z);
                }
            }
        }
        #endregion
	}

    /// <summary>
    /// Uses the same scroll-and-wrap logic with the SMP arrays, except that the vertical spacing is
    /// 59.7.
    /// </summary>
    private void Senbe_BG_Operation()
    {
        #region 과자점 배경 관련.
        int Senbe_H = SMP_Move_H_BG.Length;
        int Senbe_W = 6;

        // With 59.7 and 5 rows, a vertical wrap moves a row up by 298.5 instead of 299.
        float tempCalc_H = 59.7f;
        float tempCalc_W = 79.8f;
        // 이동.
        for (int i = 0; i < Senbe_H; i++)
        {
            SMP_Move_H_BG[i].Translate(0, Time.deltaTime * -25, 0);
            for (int j1 = 0; j1 < Senbe_W; j1++)
            {
                SMP_Move_W_BG[i, j1].Translate(Time.deltaTime * 25, 0, 0);
            }
        }

        // 높이가 벗어난지 확인
        for (int i = 0; i < Senbe_H; i++)
        {
            if (SMP_Move_H_BG[i].localPosition.y <= -150)
            {
                SMP_Move_H_BG[i].localPosition = new Vector3(SMP_Move_H_BG[i].localPosition.x, SMP_Move_H_BG[i].localPosition.y + (tempCalc_H * Senbe_H), SMP_Move_H_BG[i].localPosition.z);
            }
        }

        // 넓이가 벗어난지 확인
        for (int i = 0; i < Senbe_H; i++)
        {
            for (int j1 = 0; j1 < Senbe_W; j1++)
            {
                if (SMP_Move_W_BG[i, j1].localPosition.x >= 430)
                {
                    SMP_Move_W_BG[i, j1].localPosition = new Vector3(SMP_Move_W_BG[i, j1].localPosition.x - (tempCalc_W * Senbe_W), SMP_Move_W_BG[i, j1].localPosition.y, SMP_Move_W_BG[i, j1].localPosition.z);
                }
            }
        }
        #endregion
    }

	/// <summary>
	/// Uses the same scroll-and-wrap logic with the OMP arrays and the 59.8 by 79.8 spacing.
	/// </summary>
	private void Optiotn_BG_Operation()
	{
        #region 옵션 배경관련.
        int Opt_H = OMP_Move_H_BG.Length;
        int Opt_W = 6;

        float tempCalc_H = 59.8f;
        float tempCalc_W = 79.8f;
        // 이동.
        for (int i = 0; i < Opt_H; i++)
        {
            OMP_Move_H_BG[i].Translate(0, Time.deltaTime * -25, 0);
            for (int j1 = 0; j1 < Opt_W; j1++)
            {
                OMP_Move_W_BG[i, j1].Translate(Time.deltaTime * 25, 0, 0);
            }
        }

        // 높이가 벗어난지 확인
        for (int i = 0; i < Opt_H; i++)
        {
            if (OMP_Move_H_BG[i].localPosition.y <= -150)
            {
                OMP_Move_H_BG[i].localPosition = new Vector3(OMP_Move_H_BG[i].localPosition.x, OMP_Move_H_BG[i].localPosition.y + (tempCalc_H * Opt_H), OMP_Move_H_BG[i].localPosition.z);
            }
        }

        // 넓이가 벗어난지 확인
        for (int i = 0; i < Opt_H; i++)
        {
            for (int j1 = 0; j1 < Opt_W; j1++)
            {
                if (OMP_Move_W_BG[i, j1].localPosition.x >= 430)
                {
                    OMP_Move_W_BG[i, j1].localPosition = new Vector3(OMP_Move_W_BG[i, j1].localPosition.x - (tempCalc_W * Opt_W), OMP_Move_W_BG[i, j1].localPosition.y, OMP_Move_W_BG[i, j1].localPosition.z);
                }
            }
        }
        #endregion
	}
    
    /// <summary>
    /// Kind is cast to an index into both arrow arrays. The image is reset to full opacity at a
    /// fixed start height, and its counter is set to 1 so the next operation calls animate it.
    /// Calling this again while an arrow is animating restarts that arrow.
    /// </summary>
    void TopUI_Plus_Minus_Start(TopUIState Kind)
    {
        MMP_ArrowUD_AniCount[(int) Kind] = 1.0f;
        MMP_ArrowUD_Img[(int) Kind].renderer.enabled = true;
        MMP_ArrowUD_Img[(int) Kind].SetColor(new Color(1.0f, 1.0f, 1.0f, 1.0f));
        
        // An even index starts low at -10 because the operation moves it up; an odd index starts
        // at 10 because it moves down.
        if ((int)Kind % 2 == 0)
        {
            MMP_ArrowUD_Img[(int) Kind].transform.localPosition = new Vector3(MMP_ArrowUD_Img[(int) Kind].transform.localPosition.x, -10, MMP_ArrowUD_Img[(int) Kind].transform.localPosition.z);
        }
        else
        {
            MMP_ArrowUD_Img[(int) Kind].transform.localPosition = new Vector3(MMP_ArrowUD_Img[(int) Kind].transform.localPosition.x, 10, MMP_ArrowUD_Img[(int) Kind].transform.localPosition.z);
        }
    }

    /// <summary>
    /// Indices are handled in pairs (0,1), (2,3) and (4,5), so both arrow arrays need at least 6
    /// entries. A counter of 0 leaves its arrow untouched.
    /// </summary>
    void TopUI_Plus_Minus_Operation()
    {
        for (int i = 0; i < 3; i++)
        {
            if (MMP_ArrowUD_AniCount[0 + i * 2] > 0)
            {
                // Each call moves the arrow by the counter itself, not by a time-scaled amount, so
                // total travel depends on call rate. At 60 calls per second the counter falls from
                // 1 to 0 over about 50 calls, for roughly 25 units of movement.
                MMP_ArrowUD_Img[0 + i * 2].transform.Translate(0, MMP_ArrowUD_AniCount[0 + i * 2], 0);
                MMP_ArrowUD_Img[0 + i * 2].SetColor(new Color(1.0f, 1.0f, 1.0f, MMP_ArrowUD_AniCount[0 + i * 2]));
                // The counter also drives alpha and falls 1.2 per second, so an arrow fades out in
                // about 0.83 s.
                MMP_ArrowUD_AniCount[0 + i * 2] -= Time.deltaTime * 1.2f;
                if (MMP_ArrowUD_AniCount[0 + i * 2] <= 0.0f)
                {
                    // The counter is set to exactly 0 and the renderer is hidden; the > 0 check
                    // above then skips this arrow until Start arms it again.
                    MMP_ArrowUD_AniCount[0 + i * 2] = 0.0f;
                    MMP_ArrowUD_Img[0 + i * 2].renderer.enabled = false;
                }
            }

            if (MMP_ArrowUD_AniCount[1 + i * 2] > 0)
            {
                // Odd indices mirror the even branch but move downward, with the same fade and the
                // same hiding at 0.
                MMP_ArrowUD_Img[1 + i * 2].transform.Translate(0, -MMP_ArrowUD_AniCount[1 + i * 2], 0);
                MMP_ArrowUD_Img[1 + i * 2].SetColor(new Color(1.0f, 1.0f, 1.0f, MMP_ArrowUD_AniCount[1 + i * 2]));
                MMP_ArrowUD_AniCount[1 + i * 2] -= Time.deltaTime * 1.2f;
                if (MMP_ArrowUD_AniCount[1 + i * 2] <= 0.0f)
                {
                    MMP_ArrowUD_AniCount[1 + i * 2] = 0.0f;
                    MMP_ArrowUD_Img[1 + i * 2].renderer.enabled = false;
                }
            }
        }
    }
}
