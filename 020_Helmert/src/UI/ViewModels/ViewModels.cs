namespace Helmert.UI.ViewModels
{
	// DateiOps imports this namespace; no view-model is defined in it.
}
