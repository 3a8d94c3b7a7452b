/*
 * Six ways to fit a loader; None is 0 and the default.
 */
namespace UserInterface.Menus.Shared.Cards {
    public enum LoaderFitType {
        None,
		Centered,
        Stretched,
        FitInsideTop,
        FitInsideCentered,
        FitInsideBottom
    }
}
