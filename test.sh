# M/M/1 theory at rho = 0.3: rho^2 / (1 - rho) = 0.129 jobs waiting on average.
dotnet run | awk '{ print } /Average Queue Length/ { v = $NF } END { exit !(v > 0.11 && v < 0.15) }'
