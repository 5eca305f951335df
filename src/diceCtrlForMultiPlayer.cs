/// <summary>
/// The dice of the shared-device board; playerCtrl reads its two faces, cdf and cdf1.
/// </summary>
public class diceCtrlForMultiPlayer : diceCtrl
{
}
