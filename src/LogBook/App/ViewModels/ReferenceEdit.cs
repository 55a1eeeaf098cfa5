using CommunityToolkit.Mvvm.ComponentModel;

namespace LogBook.App.ViewModels;

/// <summary>Un riferimento di un programma (IOTA, SOTA, POTA…) su una QSO, da modificare.</summary>
public sealed partial class ReferenceEdit : ObservableObject
{
    [ObservableProperty] private string _program = "";
    [ObservableProperty] private string _reference = "";
    [ObservableProperty] private bool _isMine;
}
