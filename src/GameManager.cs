/// <summary>
/// The game's shared state, one instance kept across scene loads: the level, shape and decoration that
/// the menus choose, and the flags by which the scene scripts and the drag scripts hand on each step.
/// </summary>
public class GameManager {
	public static GameManager Instance = new GameManager();
	public int lv, shape, vs, td, v, check, check1;
	public bool p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p12;
	public bool p17, p18, p19, p20, p21, p22, p23, p30, p50, p51, p53;
	public bool p67, p68, p69, p70, p87, p88, p89, p90, p91, p92;
}
