namespace App
{
    internal delegate void ChangeHandler(object sender, ChangeArgs e);
}
