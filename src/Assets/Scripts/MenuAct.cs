using System;

public class MenuAct
{
	public event Action MenuPop;

	public void PopMenu()
	{
		if (MenuPop != null)
		{
			MenuPop();
		}
	}
}
