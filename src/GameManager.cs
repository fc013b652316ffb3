/// <summary>
/// The game's state across levels: the picked flavour and the progress flags that arm each drag
/// step. One instance for the whole run, made on first use, so it outlives LoadLevel.
/// </summary>
public class GameManager
{
	static GameManager instance;

	public static GameManager Instance {
		get {
			if (instance == null)
				instance = new GameManager();
			return instance;
		}
	}

	// 1==green, 2==red, 3= yellow
	public int flavour;
	public int handle = 1;

	// Spoon
	public bool spoon1set, spoon1up, spoon1down, Sugar1set;
	public bool spoon2up, spoon2down, spoon2set;
	public bool spoon3up, spoon3down, Sugar2set;
	public bool spoon4up, spoon4down, spoon3set;
	public bool spoon5up, spoon5down, Sugar3set;
	public bool spoon6up, spoon6down;

	// Tray
	public bool tray1, tray1up, tray1down, tray1Set;
	public bool tray2, tray2up, tray2down;
	public bool tray3up, tray3down, tray2Set;
	public bool tray3, tray4up, tray4down;
	public bool tray5up, tray5down, tray3Set;
	public bool tray6up, tray6down;

	// Bottle
	public bool bottle1up, bottle1Set, bottle1down;
	public bool bottle2up, bottle2Set, bottle2down;
	public bool bottle3up, bottle3Set, bottle3down;
	public bool bottle4up, bottle4Set, bottle4down;

	// Flavour
	public bool flavour1up, flavour1Set, flavour1down;
	public bool flavour2up, flavour2Set, flavour2down;
	public bool flavour3up, flavour3Set, flavour3down;
	public bool flavour4up, flavour4Set, flavour4down;
}
