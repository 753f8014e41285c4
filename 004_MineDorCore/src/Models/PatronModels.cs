namespace MineDor.Core.Models;
