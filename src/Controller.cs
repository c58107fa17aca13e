/// <summary>
/// Game state that StopWatch and MissionCompletion end.
/// </summary>
public class Controller {

	public static bool gameOver;
}
