namespace Ixtarex.Casper.Navigation
{

}
