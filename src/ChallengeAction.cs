/// <summary>
/// Events PlayState.ReportChallengeAction passes on to the running challenge's ReportAction, with
/// optional data.
/// </summary>
public enum ChallengeAction
{
	injureHangman,
	scareBird,
	scareFrog,
	destructBottle,
}
