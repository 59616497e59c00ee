using System;

/// <summary>
/// Carries a setup event's source, details and two counters to listeners; every value is set only
/// in the constructor and never changed afterwards.
/// </summary>
public sealed class DataEventArgs : EventArgs{
	
	private int firstNumber;

	private int secondNumber;

	private EventInfo details;

	private EventSource sender;
	
	/// <summary>
	/// Nothing is checked here, so sender and details may be null and either counter may be zero or
	/// negative.
	/// </summary>
	public DataEventArgs(EventSource sender, int firstNumber, int secondNumber, EventInfo details) {
		this.details = details;
		this.firstNumber = firstNumber;
		this.secondNumber = secondNumber;
		this.sender = sender;
	}
    /// <summary>
    /// Lấy EventSource
    /// </summary>
    /// <returns></returns>
    public EventSource GetSender() {
		return sender;
	}
    /// <summary>
    /// Lấy EventInfo
    /// </summary>
    /// <returns></returns>
    public EventInfo GetDetails() {
		return details;
	}
    /// <summary>
    /// Lấy int firstNumber
    /// </summary>
    /// <returns></returns>
    public int GetFirstNumber() {
		return firstNumber;
	}
    /// <summary>
    /// Lấy int secondNumber
    /// </summary>
    /// <returns></returns>
    public int GetSecondNumber() {
		return secondNumber;
	}
}
