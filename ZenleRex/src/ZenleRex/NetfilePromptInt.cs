/*
 * Declares a one-method continue check interface and a panel border-style enum.
 */
using System;



namespace ZenleRex
{
	public interface NetfilePromptInt
	{
		bool CanContinue();
	}


    public enum PanelBorderStyle
    {
        None = 0,
        Single = 1,
        Raised3D = 2,
        Sunken3D = 3,
        Shadow = 4,
    }
}
