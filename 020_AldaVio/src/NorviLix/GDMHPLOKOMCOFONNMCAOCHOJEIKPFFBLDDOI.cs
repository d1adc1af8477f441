namespace NorviLix
{
}
