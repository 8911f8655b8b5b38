/*
 * Describes one kind of strip: the asset to create, whether it should appear and how it answers
 * resolver events. After each round the resolver calls OnGamePlayFinished, which counts down. When
 * the counter is reached and NeedShow agrees, it asks the resolver for a line. The resolver then
 * links the line back with SetLine and calls OnShowLine.
 */
using UnityEngine;

public class MessageBase
{

    protected MessageResolver resolver;
    protected LineMessageBase line;

    private int gameplayCounter;
    /// <summary>
    /// When this is zero, CounterReached is always true, so a message that never calls SetCounters
    /// is checked after every round.
    /// </summary>
    private int gameplaysBeforeNextAction;
    protected string assetName;
    /// <summary>
    /// Counts the lines created for this instance; MessageUnlockHero uses it to appear only once.
    /// </summary>
    protected int showLineCounter;

    protected void SetCounters(int counter, int to_next)
    {
        gameplayCounter = counter;
        gameplaysBeforeNextAction = to_next;
    }

    public void OnShowMessage()
    {
        gameplayCounter = gameplaysBeforeNextAction;
    }

    public void OnGamePlayFinished()
    {
        gameplayCounter --;

        if(CounterReached() && NeedShow())
        {
            resolver.ShowNewLine(this);
        }
    }

    /// <summary>
    /// For example, SetCounters(2, 3) needs two finished rounds to bring the counter to 0, and
    /// OnShowMessage then restarts it at 3.
    /// </summary>
    protected bool CounterReached()
    {
        return gameplayCounter <= 0 || gameplaysBeforeNextAction == 0;
    }

    public virtual bool NeedShow()
    {
        return true;
    }

    public string GetLineAssetName()
    {
        return assetName;
    }

    public void SetResolver(MessageResolver res)
    {
        resolver = res;
    }

    public void SetLine(LineMessageBase line)
    {
        this.line = line;
    }

    public virtual void HangleMessage(MessageResolver.Event e)
    {
        
    }

    public void OnShowLine()
    {
        showLineCounter ++;
        OnShowLineOverride();
    }

    public virtual void OnShowLineOverride()
    {
        
    }

    public LineMessageBase GetLine()
    {
        return line;
    }
}
