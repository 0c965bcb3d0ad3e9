namespace Zenletia.VBUpgrade
{
}
