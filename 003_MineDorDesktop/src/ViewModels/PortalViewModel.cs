using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;
