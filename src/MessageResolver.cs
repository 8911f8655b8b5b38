/*
 * Lays out up to three info strips on the after-round screen. ResolveMessages must run first: it
 * computes slot heights, wires each message to this resolver and lets each message, in list order,
 * ask for a line. ShowNewLine slides a line in from the left into the first free slot, and
 * HideLine frees the slot and slides the line out to the right. Messages reach each other only
 * through SendMessage events, and HideAllLines shuts the resolver down for good.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;

public sealed class MessageResolver : EmptyUpdatable
{
    public enum Event
    {
        changeGold,
        showGift,
        activateGift,
        newGiftAvailable,
        comeBackFromGiftState,
        comeBackFromRewardAdsState
    }

    private const float LINES_DISTANCE = 175;

    private Transform parentTransform;

    private const int maxLines = 3;

    private bool disabled;

    /// <summary>
    /// Maps each slot index to the message showing there; null marks a free slot. The slot index
    /// also picks the background color and height.
    /// </summary>
    private MessageBase[] showedMessages = new MessageBase[maxLines];

    /// <summary>
    /// Order matters. Earlier messages claim slots first, and because MessageGift broadcasts
    /// showGift before MessageGiftTimer is checked, the timer strip stays off when the gift strip
    /// appears.
    /// </summary>
    private List<MessageBase> messages = new List<MessageBase>()
    {
        new MessageUnlockHero(),
        new MessageGift(),
        new MessageAds()
            , new MessageToGo(), new MessageGiftTimer() };

    private Color[] colors = new Color[]
    {
        Utils.ToUnityColor(0xF7B14D),
        Utils.ToUnityColor(0x38D8FF),
        Utils.ToUnityColor(0x0CE975)
    };

    /// <summary>
    /// Start time of the most recently scheduled entry animation.
    /// </summary>
    private float lastShowLineTime = 0.7f;

    private float[] linePositionsY = new float[maxLines];

    public LineMessageBase ShowNewLine(MessageBase message)
    {
        if(disabled)
        {
            return null;
        }

        for (int i = 0; i < showedMessages.Length; i++)
        {
            if(showedMessages[i] != null && showedMessages[i] == message)
            {
                return null;
            }
        }

        int line = -1;

        for (int i = 0; i < showedMessages.Length; i ++)
        {
            if(showedMessages[i] == null)
            {
                line = i;
                break;
            }
        }

        if(line == -1)
        {
            return null;
        }

        // With lastShowLineTime 0.9 and liveTime 0, the next line waits 1.1 s, which is 0.2 s
        // after the previous one. Once more than 1 s has passed since the last scheduled start,
        // the wait resets to a flat 0.5 s.
        float delay = lastShowLineTime - liveTime + 0.2f;

        if (liveTime - lastShowLineTime > 1)
        {
            delay = 0.5f;
        }

        lastShowLineTime = liveTime + delay;

       
       

        float animTime = 0.25f;


        string assetPath = message.GetLineAssetName();

        LineMessageBase lmb = Utils.CreateResource(assetPath).GetComponent<LineMessageBase>();

   
        lmb.SetMessage(message);
        message.SetLine(lmb);
        lmb.SetAssetName(assetPath);
        
        lmb.SetResolver(this);
        lmb.transform.SetParent(parentTransform);
        lmb.InitBackground(colors[line]);
        // The slot is taken before lmb.Init because LineGiftTimer's Init can call HideLine at
        // once, and HideLine frees only slots that already hold the message.
        showedMessages[line] = message;

        lmb.transform.localPosition = new Vector3(-1000,linePositionsY[line],-0.1f);
        lmb.transform.DOLocalMoveX(0,animTime).SetDelay(delay);

        RunAllShowTweens(lmb.transform);

        lmb.transform.localScale = new Vector3(1,0,1);
        lmb.transform.DOScaleY(1,animTime).SetDelay(delay);
        lmb.Init();
        message.OnShowLine();
        return lmb;
    }

    public void HideLine(LineMessageBase line,Action on_complete,float delay)
    {
        if(disabled)
        {
            return;
        }
        for (int i = 0; i < showedMessages.Length; i++)
        {
            if(showedMessages[i] == line.GetMessage())
            {
                showedMessages[i] = null;
            }
        }

        float animTime = 0.25f;

        line.transform.DOLocalMoveX(1000,animTime).SetDelay(delay);
        line.transform.DOScaleY(0,animTime).SetDelay(delay).OnComplete(()=>
        {
            line.SendMessage("OnHideLine", SendMessageOptions.DontRequireReceiver);
            Destroy(line.gameObject);
        });

  

        // on_complete runs right away, not after the animation. The slot is already free by then,
        // so the gift strip that LineGiftTimer's callback triggers can take it.
        if(on_complete != null)
        {
            on_complete();
        }
    }

    void HideLineCosmetic(LineMessageBase line)
    {
        // Running tweens are killed so an entry slide cannot keep moving the line while it
        // collapses. Slots are left as they are, since the resolver is already disabled.
        line.transform.DOKill();
        line.transform.DOScaleY(0,0.2f).OnComplete(KillObject);
    }


    public void SetTransform(Transform trans)
    {
        parentTransform = trans;
    }

    public void ResolveMessages()
    {
        CalcLinesY();

        foreach (MessageBase mb in messages)
        {
            mb.SetResolver(this);
        }

        for (int i = 0; i < messages.Count; i ++)
        {
            messages[i].OnGamePlayFinished();
        }
    }

    private void CalcLinesY()
    {

        // With three slots the total is 350, which gives 245, 70 and -105. After the swap, slot 0
        // sits at 70 (middle), slot 1 at 245 (top) and slot 2 at -105 (bottom).
        float totalDistance = LINES_DISTANCE * (linePositionsY.Length - 1);
        for (int i = 0; i < linePositionsY.Length; i ++)
        {
            linePositionsY[i] = totalDistance / 2f - (LINES_DISTANCE * i) + 70;
        }

        float lastValue = linePositionsY[1];
        linePositionsY[1] = linePositionsY[0];
        linePositionsY[0] = lastValue;
    }

    /// <summary>
    /// Walks the children depth-first, skipping the root. It starts every show tween on each
    /// descendant and registers descendants that carry a DNGuiObject with the lose state.
    /// </summary>
    void RunAllShowTweens(Transform transform)
    {
        if(disabled)
        {
            return;
        }

        if(transform.childCount > 0)
        {
            foreach(Transform t in transform)
            {
                DNShowGuiTweenBase[] tweens = t.GetComponents<DNShowGuiTweenBase>();

                foreach (DNShowGuiTweenBase tween in tweens)
                {
                    tween.Run();
                }

                RunAllShowTweens(t);

                DNGuiObject go = t.GetComponent<DNGuiObject>();

                if(go)
                {
                    LoseState.GetInstance().AddGameObject(go);
                    LoseState.GetInstance().AddGuiObject(go);
                }
            }
        }

    }


    public void SendMessage(Event e)
    {
        foreach (MessageBase mes in messages)
        {
            mes.HangleMessage(e);
        }
    }

    public void SendMessageToShowedMessages(Event e)
    {
        foreach(MessageBase mes in showedMessages)
        {
            if(mes != null)
            {
                mes.HangleMessage(e);
            }
        }
    }

    public void HideAllLines()
    {
        // Set first, so every later ShowNewLine, HideLine or tween run does nothing.
        disabled = true;
       foreach(MessageBase mes in showedMessages)
       {
            if(mes != null)
            {
                LineMessageBase lmb = mes.GetLine();
                if(lmb)
                {
                    HideLineCosmetic(lmb);
                }
            }
       }
    }
}
