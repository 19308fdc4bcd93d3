// The options value that BugsMovement reads when a bug starts and bounces: 1 to 3 make the bugs spin, 0 keeps them still.
public class VariableInOptions {
	static public int V5RotatingMonsters;
}
