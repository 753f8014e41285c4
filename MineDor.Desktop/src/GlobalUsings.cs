// WinUI ad alanları: dosyalarının çoğu bunları kendi using'leriyle yazmadan kullanır.
global using Microsoft.UI;
global using Microsoft.UI.Text;
global using Microsoft.UI.Xaml;
global using Microsoft.UI.Xaml.Controls;
global using Microsoft.UI.Xaml.Media;
