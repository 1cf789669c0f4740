/// <summary>
/// Lets a command-line host start an implementation with arguments, then stop it.
/// </summary>
public interface INotProtectedStartStop
{
	void CliStart(string[] args);

	void CliStop();
}
